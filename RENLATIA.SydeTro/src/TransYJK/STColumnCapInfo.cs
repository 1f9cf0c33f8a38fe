/*
 * Pairs two string identifiers, level and ID, with a Revit ElementId.
 */
using Autodesk.Revit.DB;

namespace TransYJK
{
    internal class STColumnCapInfo
    {
        public string SID_Level { get; set; }

        public string SID_ID { get; set; }

        public ElementId m_ElementId { get; set; }
    }
}
