/*
 * Wraps runs of plane points stored one after another in a byte buffer. Each list type walks the
 * buffer from a start position and creates one point wrapper per entry. It binds each one through
 * BindToPicture and moves the position on by that entry's Size, so entries sit back to back with
 * no gaps. Neither list has a count field before its points, so both report a count offset of
 * zero.
 */
namespace RENLATIA.YJK.Base
{
    //坐标
    internal class CoordinatesWrapper : ElementsWrapper<CoordinateWrapper>
    {
        public override int Size { get; }

        public CoordinatesWrapper()
        {
        }

        /// <summary>
        /// nCount points that start at nStartPos, with no count field in front of them.
        /// </summary>
        public CoordinatesWrapper(int nCount, byte[] data, int nStartPos)
        {
            // Records the buffer, the start and the count that describe the list, then builds the
            // points from that start.
            m_data = data;
            m_nStartPos = nStartPos;
            m_nCount = nCount;
            CreateElements(nStartPos, nCount);
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            // Each point begins where the last one ended. With 16-byte points, three points from
            // position 100 start at 100, 116 and 132. A count of zero adds nothing.
            for (int i = 0; i < nCount; ++i)
            {
                var ele = CoordinateWrapper.Create(_raw, nPos, i, nCount);
                _elements.Add(ele);
                BindToPicture(ele);
                nPos += ele.Size;
            }
        }

        /// <summary>
        /// Zero, because the points start right at nStartPos with no count field in front of them.
        /// </summary>
        protected override int GetCountOffset()
        {
            return 0;
        }

        /// <summary>
        /// This is the per-element factory of the base list type. It builds the same wrapper as the
        /// static Create and passes the index and count on.
        /// </summary>
        protected override CoordinateWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new CoordinateWrapper(data, nStartPos, nIndex, nCount);
        }
    }

    internal class CoordinateWrapper : RefElementWrapper
    {
        /// <summary>
        /// Two doubles, X and Y.
        /// </summary>
        public const int SizeOf = 2 * sizeof(double);

        public override int Size => SizeOf;

        public static CoordinateWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new CoordinateWrapper(data, nStartPos, nIndex, nCount);
        }

        public double X { get; }
        public double Y { get; }

        public CoordinateWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
          : base(data, nStartPos)
        {
           
        }
    }


    //筏板坐标数据链表
    internal class CushionCapCoordinatesWrapper : ElementsWrapper<CushionCapCoordinateWrapper>
    {
        public override int Count { get; set; }
        public override int Size { get; }

        protected override void CreateElements(int nPos, int nCount)
        {
            // Same walk as the plain point list, except that each raft point is given only its
            // index and not the list's count.
            for (int i = 0; i < nCount; ++i)
            {
                var ele = CushionCapCoordinateWrapper.Create(_raw, nPos, i);
                _elements.Add(ele);
                BindToPicture(ele);
                nPos += ele.Size;
            }

        }

        /// <summary>
        /// Zero, as with the plain point list, since these points also have no count field before
        /// them.
        /// </summary>
        protected override int GetCountOffset()
        {
            return 0;
        }

        protected override CushionCapCoordinateWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new CushionCapCoordinateWrapper(data, nStartPos, nIndex);
        }
    }

    /// <summary>
    /// 筏板坐标点
    /// </summary>
    internal class CushionCapCoordinateWrapper : RefElementWrapper
    {
        public static CushionCapCoordinateWrapper Create(byte[] data, int nStartPos, int nIndex)
        {
            return new CushionCapCoordinateWrapper(data, nStartPos, nIndex);
        }

        public override int Size { get; }

        public double X { get; }
        public double Y { get; }

        public CushionCapCoordinateWrapper(byte[] data, int nStartPos, int nIndex)
          : base(data, nStartPos)
        {
          

        }

    }
}
