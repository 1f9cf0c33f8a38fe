using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>
    /// Gathers, storey by storey, the records the YJK import hands over for one kind of data of
    /// the document's members.
    /// </summary>
    public class DocumentCollector<T> : List<T>
    {
        public DocumentCollector(Document doc, SydeTroCollector objCollector)
        {
            Document = doc;
            Collector = objCollector;
        }

        public Document Document { get; }

        public SydeTroCollector Collector { get; }
    }
}
