/*
 * An angle section built on SectionLBase that adds two radius values, both defaulting to 0.0 and
 * both tagged with index 5 and false.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("角钢")]
    public class SectionSteelAngle : SectionLBase
    {
        [SectionProperty(5, false, "圆角半径", "r", "r1")]
        public double R { get; set; } = 0.0;

        [SectionProperty(5, false,"圆角半径2", "r2")]
        public double R2 { get; set; } = 0.0;

        public override XcSectionType SectionType => XcSectionType.角钢;

    }
}
