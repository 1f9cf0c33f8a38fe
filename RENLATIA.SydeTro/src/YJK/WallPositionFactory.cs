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
    class WallPositionDeleteFactory : CreateElementFactory
    {
        /// <summary>
        /// Parses at nPos and returns the parsed wrapper, so all parsed fields are
        /// carried over.
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new WallPositionWrapper(data, nPos, version);
        }

        /// <summary>
        /// Creation adds nothing to the document.
        /// </summary>
        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

        }
    }
    class WallPositionFactory : CreateElementFactory
    {
        /// <summary>
        /// Same construction as the delete factory; the returned element keeps all parsed
        /// fields.
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            var parsed = new WallPositionWrapper(data, nPos, version);
            var element = parsed;

            return element;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
        }
    }
}
