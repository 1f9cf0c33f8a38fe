using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 细部配筋上下文: it works on the member it was made for, and is empty once cleared.
    /// </summary>
    public class DetailRebarContext : BaseContext
    {
        private DetailRebarContext(STSegment owner)
        {
            Owner = owner;
        }

        public STSegment Owner { get; private set; }

        /// <summary>
        /// The detail context of a brace.
        /// </summary>
        public static DetailRebarContext CreateInstanceForBrace(STBrace brace)
        {
            return new DetailRebarContext(brace);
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
