/*
 * Reuses every offset and first beam property of SectionTwoBasicLength unchanged and overrides
 * only SectionType, reporting SectionTwoBasicWidth.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTwoBasicWidth : SectionTwoBasicLength
    {
        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTwoBasicWidth;
            }
        }


        #endregion
    }
}
