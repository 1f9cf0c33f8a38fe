using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam.Rect
{
    /// <summary>
    /// 矩形梁的配筋上下文: it works on the beam it was made for, and is empty once cleared.
    /// </summary>
    public class STBeamCRectContext : BaseContext
    {
        public STBeamCRectContext(STBeamCRect owner)
        {
            Owner = owner;
        }

        public STBeamCRect Owner { get; private set; }

        /// <summary>
        /// The input the context works on: the beam's working input.
        /// </summary>
        public STBeamCRectRIn ActivedInput
        {
            get { return Owner == null ? null : Owner.RInput; }
        }

        public override bool IsEmpby
        {
            get { return Owner == null; }
        }

        public override void Clear()
        {
            Owner = null;
        }
    }
}
