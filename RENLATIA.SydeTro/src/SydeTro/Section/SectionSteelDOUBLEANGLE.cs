/*
 * Adds nothing to SectionDoubleLBase except its SectionType attribute.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("双角型钢", 10)]
    public class SectionSteelDoubleAngle : SectionDoubleLBase
    {


    }
}
