#region NameSpaces

using System.Data.SQLite;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using Line = Autodesk.Revit.DB.Line;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that deletes reinforcement bars. In manual transaction mode, Revit opens no
    /// transaction, so every document change here needs one opened by the command.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcDeleteRebar : XcBaseApp
    {
        /// <summary>
        /// 是否将钢筋信息从技审系统中删除
        /// </summary>
        private bool deleteDB;
    }
}
