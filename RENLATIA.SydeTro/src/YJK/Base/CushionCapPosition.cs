/*
 * Describes where one raft is placed (筏板定位), with a factory that adds nothing to its base. It
 * holds numbers and signs, a section number and id, and the nodes on either side. It also holds X
 * and Y offsets with an angle, the bottom elevation, the pile length, and the bearing and soil
 * values.
 */
namespace RENLATIA.YJK.Base
{
    internal class CushionCapPositionFactory : CreateBaseElementFactory
    {
    }



    //筏板定位
    internal class CushionCapPositionWrapper : ElementWrapper
    {
        private YJKBaseVersion m_version;

        private BaseStartPosWrapper _Start;
        public override int Size { get; }
        public int Num { get;}
        public int Sign { get; }
        public int MessageStart { get; }
        public int U1 { get; }
        public int U2 { get; }

        public int U3 { get; }

        public int SectionNum { get; }
        public int SectionId { get; }
        public int U4 { get; }
        public int NodeNext { get; }
        public int NodeLast { get; }

        /// <summary>
        /// These are doubles here, while CushionCapDefineWrapper holds its OffsetX and OffsetY as
        /// ints.
        /// </summary>
        public double OffsetX { get; }
        public double OffsetY { get; }
        public double Angle { get; }

        public double BottomElevation { get; }

        public double PileLength { get; }

        public int ElevationSign { get;}

        public double U6 { get; }
        public double 地基承载力特征值 { get; }
        public double 宽度修正系数 { get; }
        public double 深度修正系数 { get; }

        public double 覆土厚度 { get; }
        public double 基础埋置深度 { get; }

        public CushionCapPositionWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
        {
           
        }
    }

}
