using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 墙柱的配筋上下文: it works on the wall column it was made for, and is empty once cleared.
    /// </summary>
    public class STWallColumnContext : BaseContext
    {
        public STWallColumnContext(STWallColumn owner)
        {
            Owner = owner;
        }

        public STWallColumn Owner { get; private set; }

        /// <summary>
        /// A new context for one wall column.
        /// </summary>
        public static STWallColumnContext BuildOneContext(STWallColumn column)
        {
            return new STWallColumnContext(column);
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
