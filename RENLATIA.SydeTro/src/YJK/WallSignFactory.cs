/*
 * Builds elements for its factory by parsing a wall-section record at nPos and returning a new
 * WallSectionWrapper that carries only the parsed start-position wrapper. AddToDocument adds
 * nothing to the document.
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
    class WallSignFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            var parsed = new WallSectionWrapper(data, nPos, version);
            var element = new WallSectionWrapper(parsed._Start, version);


            return element;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

        }
    }
}
