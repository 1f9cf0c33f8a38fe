/*
 * Exposes one record built from a byte array as typed, read-only values: ten doubles U1 to U10, an
 * int U11, three int signs, a name with two counts beside it, and a private start value. It
 * derives from RefElementWrapper, overrides Size and ToString, and is constructed from a data
 * array, a start position, an index and a count.
 */
using System;

 
using PvLogiciels.dotNetProtector;
using DNA.Security;
 

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class UnknowWrapper : RefElementWrapper
    {
        /// <summary>
        /// Overrides the base class's Size; where YjkSlabPmDocument.Elements uses a record's Size,
        /// it is the number of bytes the read position moves past that record.
        /// </summary>
        public override int Size
        {
            [DNA.Security.HBProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.Size.get");
                throw new ApplicationException();
            }
        }
        /// <summary>
        /// Getter-only, like every value in this class, so callers cannot assign them and their
        /// values come from inside the class.
        /// </summary>
        public double U1 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U1.get"); throw new ApplicationException(); } }

        public double U2 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U2.get"); throw new ApplicationException(); } }

        /// <summary>
        /// These int signs are unrelated to the byte[] Sign1 and Sign2 markers on YJKSlabPmVersion
        /// despite the shared names.
        /// </summary>
        public int Sign { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.Sign.get"); throw new ApplicationException(); } }

        public int Sign1 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.Sign1.get"); throw new ApplicationException(); } }

        public int Sign2 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.Sign2.get"); throw new ApplicationException(); } }

        /// <summary>
        /// No access modifier, so only this class can read it.
        /// </summary>
        int MessStart { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.MessStart.get"); throw new ApplicationException(); } }

        /// <summary>
        /// NameCount and NameBlackCount are ints kept next to Name.
        /// </summary>
        public int NameCount { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.NameCount.get"); throw new ApplicationException(); } }

        public int NameBlackCount { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.NameBlackCount.get"); throw new ApplicationException(); } }

        public string Name { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.Name.get"); throw new ApplicationException(); } }

        /// <summary>
        /// U3 to U10 continue the double series begun by U1 and U2.
        /// </summary>
        public double U3 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U3.get"); throw new ApplicationException(); } }

        public double U4 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U4.get"); throw new ApplicationException(); } }

        public double U5 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U5.get"); throw new ApplicationException(); } }

        public double U6 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U6.get"); throw new ApplicationException(); } }

        public double U7 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U7.get"); throw new ApplicationException(); } }

        public double U8 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U8.get"); throw new ApplicationException(); } }

        public double U9 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U9.get"); throw new ApplicationException(); } }

        public double U10 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U10.get"); throw new ApplicationException(); } }

        /// <summary>
        /// U11 is an int, unlike U1 to U10.
        /// </summary>
        public int U11 { [DNA.Security.HBProtect.NoInlining]get { DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.U11.get"); throw new ApplicationException(); } }

        /// <summary>
        /// Receives a byte array together with three ints: a start position, an index and a count.
        /// </summary>
        [DNA.Security.HBProtect.NoInlining]
        public UnknowWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper..ctor");
            throw new ApplicationException();
        }

        /// <summary>
        /// Overrides object.ToString, so string formatting and debugger displays of this wrapper go
        /// through it.
        /// </summary>
        [DNA.Security.HBProtect.NoInlining]
        public override string ToString()
        {
            DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_UnknowWrapper.ToString");
            throw new ApplicationException();
        }
    }
}
