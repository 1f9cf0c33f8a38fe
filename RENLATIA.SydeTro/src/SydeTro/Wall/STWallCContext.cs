using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// 暗柱墙的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STWallCContext : BaseContext
    {
        public STWallCContext(STWallC owner)
        {
            Owner = owner;
        }

        public STWallC Owner { get; private set; }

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
