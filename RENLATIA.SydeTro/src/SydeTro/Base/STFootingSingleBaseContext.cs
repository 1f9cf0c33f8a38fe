using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Base
{
    /// <summary>
    /// 独立基础的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STFootingSingleBaseContext : BaseContext
    {
        public STFootingSingleBaseContext(STFootingSingle owner)
        {
            Owner = owner;
        }

        public STFootingSingle Owner { get; private set; }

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
