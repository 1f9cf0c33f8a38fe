/*
 * Declares the state held by a Metro-styled WPF window partial class. It defines delegate types
 * for left-click, right-click, double-click and multiple-selection callbacks, and fields that hold
 * those callbacks. It also holds a column model, a JSON string, a controller, a Revit element, an
 * edit flag and a column detail property. No logic lives here; other parts of the class must
 * assign and use these members.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using CADImport;
using CADImport.FaceModule;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Printing;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using Xceed.Wpf.Toolkit;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.ElemData.Model;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.MessageBox;
using Point = System.Drawing.Point;
using RENLATIA.Common.RevitEx;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// FrmModifyWallColumn.xaml 的交互逻辑
    /// </summary>
    public partial class FrmModifyWallColumn : Arthas.Controls.Metro.MetroWindow
    {
        /// <summary>
        /// Callback signatures take Windows Forms mouse arguments, not WPF ones, so handlers
        /// receive System.Windows.Forms.MouseEventArgs.
        /// </summary>
        public delegate void LeftMethod(System.Windows.Forms.MouseEventArgs e);

        public delegate void RightMethod(System.Windows.Forms.MouseEventArgs e);

        public delegate void DoubleClickLeftMethod(System.Windows.Forms.MouseEventArgs e);

        public delegate void MultipleSelectMethod();

        public XcUIBaseColumn ColModel;

        internal string RebarJson;

        public FrmModifyWallColumn.LeftMethod method;

        public FrmModifyWallColumn.RightMethod rightMethod;

        public FrmModifyWallColumnController controller;

        internal Autodesk.Revit.DB.Element _elem;

        public bool isEditHook;

        /// <summary>
        /// Unlike the click callbacks, this callback takes no arguments.
        /// </summary>
        public FrmModifyWallColumn.MultipleSelectMethod multipleMethod;

        public XcColumnDetail WallColumnGroupDetail {
            get;
            set;
        }
    }
}
