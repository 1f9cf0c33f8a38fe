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
        /// Parses at nPos and then rebuilds the wrapper from only its start and parameter parts, so
        /// the other parsed fields are not carried over.
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            var parsed = new WallPositionWrapper(data, nPos, version);
            var element = new WallPositionWrapper(parsed._Start, parsed._Parameter, version);
            return element;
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
        /// Same construction as the delete factory; the returned element keeps only _Start and
        /// _Parameter.
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            var parsed = new WallPositionWrapper(data, nPos, version);
            var element = new WallPositionWrapper(parsed._Start, parsed._Parameter, version);

            return element;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
        }
    }
}
