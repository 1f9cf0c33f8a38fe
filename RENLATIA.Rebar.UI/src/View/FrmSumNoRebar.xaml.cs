/*
 * Lists the structural elements that have no reinforcement and lets the user jump to one in Revit.
 * The grid shows the list passed in. A double-click places a delegate on the shared
 * XcExecuteEventHandler and raises the ExternalEvent, so Revit runs the zoom in its own API
 * context rather than from the window's event handler.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Utils;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.UI.View
{
    public partial class FrmSumNoRebar
    {
        #region 声明
        //未配筋构件数据
        private List<SumNoRebarElem> _lstElemDatas;

        //外部事件处理
        private XcExecuteEventHandler _executeEvent;

        //外部事件
        private ExternalEvent _externalEvent;
        #endregion

        #region 初始化
        /// <summary>
        /// The caller owns all three arguments; the handler and event must be the pair created for
        /// each other, because Raise runs whatever invoker the handler holds.
        /// </summary>
        public FrmSumNoRebar(List<SumNoRebarElem> p_elemData, XcExecuteEventHandler executeEventHandler, ExternalEvent externalEvent)
        {
            InitializeComponent();
            _lstElemDatas = p_elemData;
            _executeEvent = executeEventHandler;
            _externalEvent = externalEvent;
            // The grid is bound to the same list instance, not a copy.
            fsDatagrid.ItemsSource = _lstElemDatas;
        }
        #endregion
        /// <summary>
        /// 双击datagrid选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FsDatagrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // When the current cell's item is not a SumNoRebarElem, no new invoker is set, but
            // Raise below still runs and executes the handler's previous invoker, if any.
            if (fsDatagrid.CurrentCell.Item is SumNoRebarElem item)
                _executeEvent.SetInvoker(
                    (app) => { new XcShowCenterElement().ShowCenter(app, new ElementId(item.ElemId)); });

            // Raise only queues the request; Revit calls the handler later, when it can accept API
            // calls.
            _externalEvent.Raise();
        }
    }
}
