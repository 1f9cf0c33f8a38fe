#region NameSpaces

using System.Data.SQLite;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Rebar.App;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using Application = Autodesk.Revit.ApplicationServices.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using MessageBox = System.Windows.Forms.MessageBox;
using View = Autodesk.Revit.DB.View;

#endregion

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that turns walls into columns. Revit opens no transaction for it, so every model
    /// edit must be wrapped in one the command starts.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcWallConvertColumn : XcBaseApp
    {
        /// <summary>
        /// Kept on the instance between calls; null until assigned.
        /// </summary>
        private Level activeLevel;
    }
}
