using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Base
{
    /// <summary>
    /// 条形基础的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STFoundationSPlineBaseContext : BaseContext
    {
        public STFoundationSPlineBaseContext(STFoundationSPline owner)
        {
            Owner = owner;
        }

        public STFoundationSPline Owner { get; private set; }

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
