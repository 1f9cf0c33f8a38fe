using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam.Round
{
    /// <summary>
    /// 圆形截面梁的配筋上下文: it works on the rebar it was made for, and is empty once cleared.
    /// </summary>
    public class STBeamCRoundContext : BaseContext
    {
        public STBeamCRoundContext(STBeamCRoundR owner)
        {
            Owner = owner;
        }

        public STBeamCRoundR Owner { get; private set; }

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
