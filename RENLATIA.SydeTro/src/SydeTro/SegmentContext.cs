using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 构件段的配筋上下文: it works on the segment it was made for, and is empty once cleared.
    /// </summary>
    public class SegmentContext : BaseContext
    {
        public SegmentContext(STSegment owner)
        {
            Owner = owner;
        }

        public STSegment Owner { get; private set; }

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
