/*
 * Makes the octagonal cone cap a SectionTRegularOctagonCap whose SectionType is
 * SectionTRegularPolygonConeCap, the same value that the pentagon and hexagon cone caps return.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 截面八边形圆台承台
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTRegularOctagonConeCap : SectionTRegularOctagonCap
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTRegularPolygonConeCap;
            }
        }
    }
}
