using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam.Cross
{
    /// <summary>
    /// 十字梁的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STBeamCCrossContext : BaseContext
    {
        public STBeamCCrossContext(STBeamCCross owner)
        {
            Owner = owner;
        }

        public STBeamCCross Owner { get; private set; }

        /// <summary>
        /// The section the context works on: the beam's own.
        /// </summary>
        public RENLATIA.SydeTro.Section.SectionBase Actived
        {
            get { return Owner == null ? null : Owner.Section; }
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
