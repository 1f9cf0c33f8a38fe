/*
 * Specification record for an embedded part: a code, anchor plate and bar dimensions held in
 * integer properties with Chinese names, weights, capacity values, and three STEmbeSpecEu entries.
 * Name and Type are derived for display. STEmbeSpecEu holds one E value and its four capacities.
 */
using System;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public class STEmbeSpec
    {
        public string Name
        {
            get
            {
                // Code must not be null, or Contains throws. Every hyphen is dropped and every
                // capital X becomes ×, so "A-10X20" gives "A10×20".
                string strResult = this.Code;
                if (this.Code.Contains("-"))
                    strResult = strResult.Replace("-", "");
                if (this.Code.Contains("X"))
                    strResult = strResult.Replace("X", "×");
                return strResult;
            }
        }
        public string Type
        {
            get
            {
                // Example: 锚板宽 200, 锚板长 300, 锚板厚 12, 锚筋根数 4, 锚筋直径 16 and 锚筋长度 300 give
                // "200×30012(4Φ16L300)". The thickness follows the length with no separator
                // between them.
                return String.Format("{0}×{1}{2}({3}Φ{4}L{5})",
                    this.锚板宽, this.锚板长, this.锚板厚,
                    this.锚筋根数, this.锚筋直径, this.锚筋长度);
            }
        }
        public STEmbeSpecType SpecType
        { get; set; }
        public string Code
        { get; set; }
        public int 锚板宽
        { get; set; }
        public int 锚板长
        { get; set; }
        public int 锚板厚
        { get; set; }
        public int 锚筋根数
        { get; set; }
        public int 锚筋直径
        { get; set; }
        public string 锚筋根数直径
        {
            get
            {
                return String.Format("{0}Φ{1}", 锚筋根数, 锚筋直径);
            }
        }
        public int 锚筋长度
        { get; set; }
        public double 锚板重量
        { get; set; }
        public double 锚筋重量
        { get; set; }
        public double 总重
        { get; set; }
        public double Vua
        { get; set; }
        public double Vub
        { get; set; }
        public double Nuc
        { get; set; }
        public STEmbeSpecEu E100 
        { get; set; }
        public STEmbeSpecEu E300 
        { get; set; }
        public STEmbeSpecEu E500 
        { get; set; }

        public override string ToString()
        {
            return this.Code;
        }
    }

    public class STEmbeSpecEu
    {
        /// <summary>
        /// One static instance is shared by all users, so setting its properties changes it
        /// everywhere it is used.
        /// </summary>
        public static STEmbeSpecEu Zero = new STEmbeSpecEu();

        public double E 
        { get; set; }
        public double Nua 
        { get; set; }
        public double Nub 
        { get; set; }
        public double Vua 
        { get; set; }
        public double Vub 
        { get; set; }

        public override string ToString()
        {
            // E is cut to an integer, not rounded, so 2.9 prints as "2" and -2.9 prints as "-2".
            return ((int)E).ToString();
        }
    }
}
