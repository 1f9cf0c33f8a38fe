namespace RENLATIA.YJK
{
    /// <summary>
    /// The fields of a crane type record.
    /// </summary>
    class HoistInfo
    {
        public int Size;
        public int nJModleNo;
        public int nJId;
        public double dCap;
        public double dDoor;
        public double dP0;
        public double dW;
        public double dM;
        public double dH;
        public double dP00;
        public double dEta;
        public double dL;
    }
}
