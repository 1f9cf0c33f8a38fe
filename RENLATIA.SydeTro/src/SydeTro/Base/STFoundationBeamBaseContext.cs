using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Base
{
    /// <summary>
    /// 条形基础梁的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STFoundationBeamBaseContext : BaseContext
    {
        public STFoundationBeamBaseContext(STFoundationBeam owner)
        {
            Owner = owner;
        }

        public STFoundationBeam Owner { get; private set; }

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
