/*
 * Declares the cone-shaped pile cap as a SectionTPileCap that keeps every inherited property,
 * including thickness, offsets and LongList2, and only changes SectionType to SectionTPileConeCap.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 圆台形状承台
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTPileConeCap : SectionTPileCap
    {
        #region 公共属性

        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType. SectionTPileConeCap;
            }
        }

        #endregion

        #endregion
    }
}
