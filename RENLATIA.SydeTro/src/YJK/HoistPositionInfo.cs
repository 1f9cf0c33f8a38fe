/*
 * Holds the fields of one crane placement record as plain public fields; DataProvider keeps one
 * shared instance of it.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// The fields of a crane placement record.
    /// </summary>
    class HoistPositionInfo
    {
        public int Size;
        public int nHModleNo;
        public int nHMess;
        public int nStdLyrNum;
        public int nHId;
        public int nStdLyrNum2;
        /// <summary>
        /// The six joints are separate fields, not an array, so each one is set and read by its own
        /// name.
        /// </summary>
        public int nJoint1;
        public int nJoint2;
        public int nJoint3;
        public int nJoint4;
        public int nJoint5;
        public int nJoint6;
        public double dEcc1;
        public double dEcc2;
        public double dDel;
        public double dAdj;
        public double dA1;
        public int nCrane;
        public int nPosition1;
        public int nPosition2;
    }
}
