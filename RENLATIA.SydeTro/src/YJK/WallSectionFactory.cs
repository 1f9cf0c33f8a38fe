/*
 * Builds wall-section elements for the element factory. CreateElement parses the full record at
 * nPos, then returns a new WallSectionWrapper that keeps only the parsed start-position wrapper,
 * leaving its other fields at their defaults.
 */
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class WallSectionFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            var parsed = new WallSectionWrapper(data, nPos, version);
            return new WallSectionWrapper(parsed._Start, version);

        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

        }
    }
}
