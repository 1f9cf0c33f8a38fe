/*
 * Declares the rectangular cone cap as a SectionTRectangleCap with the same second dimensions and
 * offsets, overriding only SectionType so it reports SectionTRectangleConeCap.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 截面矩形圆台承台
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTRectangleConeCap : SectionTRectangleCap
    {
        #region 公共属性

        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTRectangleConeCap;
            }
        }


        #endregion

        #endregion
    }
}
