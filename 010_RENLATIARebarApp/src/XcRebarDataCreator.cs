using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Count.Bll;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Makes the commands' bar data into bars on their hosts and records their rows.
    /// </summary>
    internal static class XcRebarDataCreator
    {
        /// <summary>
        /// Makes each datum into its bar in one transaction, hides the bars in the active view
        /// where asked, then records their rows in the document's database (DBJingFa).
        /// </summary>
        public static List<Autodesk.Revit.DB.Structure.Rebar> Create(Document doc, string transactionName, List<XcBaseRebarData> datas, bool hide)
        {
            var rebars = new List<Autodesk.Revit.DB.Structure.Rebar>();
            using (var transaction = new Transaction(doc, transactionName))
            {
                transaction.Start();
                rebars.AddRange(datas.Select(o => o.CreateInstance(doc)));
                if (hide)
                {
                    doc.ActiveView.HideElements(rebars.Select(o => o.Id).ToList());
                }
                transaction.Commit();
            }
            new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).Insert(null, datas.Select(o => o.ConvertModel()).ToList());
            return rebars;
        }
    }
}
