/*
 * Holds the fields of one floor slab record as plain public fields, with no reading or writing
 * logic of its own. DataProvider keeps a single shared, get-only instance of it, so every reader
 * of that instance sees whatever values were stored last.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// The fields of a floor slab record.
    /// </summary>
    class FloorSlabInfo
    {
        /// <summary>
        /// Size is stored beside the other fields rather than worked out from them; nothing in this
        /// class computes or checks it.
        /// </summary>
        public int Size;
        public int nSlabNum;
        public int nMessStart;
        public int nStdlyrNum;
        public int nSlabId;
        public int nStdLyrNum2;
        public int nParaAttrib;
        public int nHLcrMess;
        public int nHLS;
        public int nCLayer;
        public double dFLoad;
        public double dFLoad2;
        public int nNOrg;
        public double dXOrg;
        public double dYOrg;
        public int nLCount;
        public int nLCount2;
        public int nCoredSlabId;
        public int nPolyunitPlateSign;
        public int nPolyunitPlateMessStart;
        public int nPolyunitPlateCount;
        public int nPlateType1;
        public int nPlateType2;
        public int nPlateType3;
        public int nu0;
        public int nu1;
        public int nu2;
        public int nu3;
        public int nu4;
        public int nu5;
        public int nu6;
        public int nPlateCount;
        public int nTrussH;
        public int nTruss;
        public int nTrussE;
        public double dr1;
        public int nr1;
        public double dr2;
        public double dr3;
        public int nr2;
        public int nBBNum;
        public int nSteelPlateId;
        public int nMessStart2;
        public int nOrthog;
        public int nSteelPlateId2;
        public double dconcrete;
        public double dLoad;
        public double dSlabH;
        /// <summary>
        /// The vertices themselves are not held here; DataProvider keeps a separate shared
        /// VertexPointInfo, and nothing in this class ties that object to this count.
        /// </summary>
        public int VertexPointCount;
    }
}
