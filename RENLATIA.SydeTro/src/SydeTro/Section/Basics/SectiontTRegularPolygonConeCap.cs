/*
 * Derives from SectionTRegularPolygonCap without adding properties and reports
 * SectionTRegularPolygonConeCap, the value the pentagon, hexagon and octagon cone caps also
 * return.
 */
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    public class SectiontTRegularPolygonConeCap : SectionTRegularPolygonCap
    {
        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTRegularPolygonConeCap;
            }
        }


        #endregion
    }
}
