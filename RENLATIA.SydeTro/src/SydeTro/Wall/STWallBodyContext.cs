using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// 墙身的配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class STWallBodyContext : BaseContext
    {
        public STWallBodyContext(STWallBody owner)
        {
            Owner = owner;
        }

        public STWallBody Owner { get; private set; }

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
