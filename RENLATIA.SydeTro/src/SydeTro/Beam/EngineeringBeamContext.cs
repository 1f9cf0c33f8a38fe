/*
 * Groups the contexts of a beam's cross-shaped and rectangular spans. It counts as empty only when
 * both are null, and Clear drops both references without clearing the contexts themselves.
 */
using RENLATIA.SydeTro.Beam.Cross;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam
{
    /// <summary>
    /// 梁的工程配筋上下文: the contexts of the beam's cross-shaped and rectangular spans.
    /// </summary>
    public class EngineeringBeamContext : BaseContext
    {
        public STBeamCCrossContext CrossContext { get; set; }

        public STBeamCRectContext RectContext { get; set; }

        public override bool IsEmpby
        {
            get { return CrossContext == null && RectContext == null; }
        }

        public override void Clear()
        {
            CrossContext = null;
            RectContext = null;
        }
    }
}
