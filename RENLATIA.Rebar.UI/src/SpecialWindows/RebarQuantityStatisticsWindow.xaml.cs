/*
 * Builds a rebar quantity window from a component tree and a Revit document. The main constructor
 * fills m_data through GetRebarDB, sets each bar's single and total weight, runs
 * CalRebarLen_Weight, renders the viewer's flow document, then queues LoadXps to run once the UI
 * is idle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Threading;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// RebarQuantityStatisticsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RebarQuantityStatisticsWindow : MetroWindow
    {
        /// <summary>
        /// Rebar rows read by the weight loop; the main constructor creates the list before
        /// GetRebarDB runs.
        /// </summary>
        private List<RalvoZaDB> m_data;
        private FlowDocument m_doc;
        private static string projectName;
        private List<CommonTreeView> commTreeView = new List<CommonTreeView>();
        private Document _doc = null;
        private List<FenleVio.RebarSketchMap> rebarSketchMaps = new List<FenleVio.RebarSketchMap>();
        /// <summary>
        /// 钢筋归类
        /// </summary>
        private List<string> strHPBList = new List<string>() { "HPB300", "HPB335", "HPB400", "HRB500", "RRB400", "HRBF" };
        /// <summary>
        /// Only builds the UI, so m_data and _doc stay null here.
        /// </summary>
        public RebarQuantityStatisticsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result">构件树</param>
        /// <param name="doc">文档</param>
        public RebarQuantityStatisticsWindow(List<CommonTreeView> result, Document doc)
        {
            InitializeComponent();

            this.commTreeView = result;
            this._doc = doc;
            m_data = new List<RalvoZaDB>();
            GetRebarDB();
            foreach (var rebar in m_data)
            {
                // 3.14 stands in for pi and 7850 is the steel density. For a 20 mm bar: 3.14 × 10²
                // × 7850 / 1e9 ≈ 0.002465 per unit length, then × CalculateLength.
                rebar.SingleWeight = (3.14 * Math.Pow(rebar.BarDiameter / 2.0, 2) * 7850 / 1000000000.0) * rebar.CalculateLength;
                // Total weight is single weight times bar count, e.g. 0.002465 per unit length ×
                // length × count.
                rebar.RebarTotalWeight = rebar.SingleWeight * rebar.BarCount;
            }
            // Called after every row has its weights set.
            CalRebarLen_Weight(); 


            RenderLevelElemTypeGradeDia( this.docViewer.Document as FlowDocument);
           

            LoadXpsMethod method = new LoadXpsMethod(LoadXps);
            // ApplicationIdle priority holds LoadXps until the dispatcher is idle, so it runs
            // after the constructor returns.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, method);


        }

        private delegate void LoadXpsMethod();
    }
}
