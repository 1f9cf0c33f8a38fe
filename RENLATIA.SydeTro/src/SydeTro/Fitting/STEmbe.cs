/*
 * Describes an embedded part placed as a fitting: its node type, position, department code, a
 * point P with length L, and grid references and offsets kept as free text. Two read-only strings
 * are built for display, one from NodeType and one from the section's specification id. None of
 * the settable values are checked or tied to one another.
 */
using System;
using System.ComponentModel;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    public class STEmbe : STFitting
    {
        public STNodeType NodeType 
        { get; set; }
        public STPosition Position 
        { get; set; }
        public string DepartmentCode
        { get; set; }
        public GePoint3d P
        { get; set; }
        public double L 
        { get; set; }
        public string Info 
        { get; set; }

        /// <summary>
        /// Public fields with the defaults 0, a new GeDirection3d and false; they are separate from
        /// the NodeType property and nothing in this class keeps them in step with it.
        /// </summary>
        public int NodeOffset = 0;
        public GeDirection3d NodeDir = new GeDirection3d();
        public bool HasNode = false; 
        public string NodeTypeString
        {
            get
            {
                // Each named node type gives its own name as text; None and any value outside the
                // listed ones give an empty string.
                switch (this.NodeType)
                {
                    case STNodeType.None:
                        return "";
                    case STNodeType.PJD:
                        return "PJD";
                    case STNodeType.PJG:
                        return "PJG";
                    case STNodeType.PJJ:
                        return "PJJ";
                    case STNodeType.STZD:
                        return "STZD";
                    default:
                        return "";
                }
            }
        }
        public string SpecString
        {
            get
            {
                string strSpec = "";
                if(this.Section != null)
                {
                    // Section must be a SectionStandard here, or the cast throws
                    // InvalidCastException; a null Section gives "". For example, an id such as
                    // "Q-10X20" becomes "Q10×20": every hyphen is removed and every capital X
                    // becomes ×.
                    strSpec = ((SectionStandard)this.Section).SpecificationId;
                    if (strSpec.Contains("-"))
                        strSpec = strSpec.Replace("-", "");
                    if (strSpec.Contains("X"))
                        strSpec = strSpec.Replace("X", "×");
                }
                return strSpec;
            }
        }  

        public string FloorEven
        {get;set;}
        public string XGrid
        { get; set; }
        public string XGridOffset
        { get; set; }
        public string YGrid
        { get; set; }
        public string YGridOffset
        { get; set; }
        public string BeamOffset
        { get; set; }

        public override Category Category
        {
            get { return Category.Embe; }
        }
    }
}
