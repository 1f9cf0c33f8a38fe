/*
 * Controls the wall-column bar window. Each canvas click or edit button runs one change on the
 * section's draw model through Change, which then rebuilds the window's column detail, its JSON
 * and the column's bar text, and repaints the picture box. The constructor calls BtnReGetOutLine,
 * so a draw model exists before any handler runs. Reloading the outline builds a new model and
 * drops every drawn bar. The mode buttons only set DrawState and leave the model untouched.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using CADImport;
using Newtonsoft.Json;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.UI;
using RENLATIA.Rebar.UI.Utils;
using RENLATIA.Rebar.ViewModel.DrawCommon;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 墙柱配筋窗口的控制：点击与按钮交给截面的绘制模型；每次修改后窗口的柱详图、其 JSON 与柱信息随之更新
    /// </summary>
    public class FrmCreateWallColumnController
    {
        /// <summary>
        /// 纵筋中心到截面边的距离（毫米）
        /// </summary>
        private const double CoverMm = 30;

        /// <summary>
        /// 纵筋的最大间距（毫米）
        /// </summary>
        private const double MaxSpacingMm = 200;

        private readonly FrmCreateWallColumn window;

        public FrmCreateWallColumnController(FrmCreateWallColumn window)
        {
            this.window = window;
            // Builds DrawModel at once; without it the first Change would run against a null
            // model.
            BtnReGetOutLine();
        }

        /// <summary>
        /// 截面与画在上面的钢筋
        /// </summary>
        public XcWallColumnDrawModel DrawModel { get; private set; }

        /// <summary>
        /// 点击画布的作用；先选面画纵筋线
        /// </summary>
        public DrawState DrawState { get; set; } = DrawState.DrawRebar;

        /// <summary>
        /// 画布显示的图纸
        /// </summary>
        public CADImage CADImage { get; } = new CADImage();

        /// <summary>
        /// Each click handler turns the mouse position into drawing coordinates and applies one
        /// edit through Change, so the window's outputs follow every edit.
        /// </summary>
        public void DrawEdgeRebar(MouseEventArgs e) => Change(() => DrawModel.DrawEdgeRebar(GetPoint(e)));

        public void DrawSingleRebar(MouseEventArgs e) => Change(() => DrawModel.AddSingleRebar(GetPoint(e)));

        public void GetHookBarPoint(MouseEventArgs e) => Change(() => DrawModel.PickHookBar(GetPoint(e)));

        public void DrawSelectHookBar(MouseEventArgs e) => Change(() => DrawModel.PickStirrupBar(GetPoint(e)));

        /// <summary>
        /// The click position is not used here.
        /// </summary>
        public void CreateLacing(MouseEventArgs e) => Change(DrawModel.CreateLacing);

        public void DrewHengdiRein() => Change(DrawModel.DrewHengdiRein);

        public void BtnUndo() => Change(DrawModel.Undo);

        public void BtnRedo() => Change(DrawModel.Redo);

        public void BtnDelAll() => Change(DrawModel.DelAll);

        public void BtnDelRebar() => Change(DrawModel.DelRebar);

        public void BtnAutoMatch() => Change(DrawModel.AutoMatch);

        /// <summary>
        /// 暗柱箍筋：点击画环形箍筋
        /// </summary>
        public void BtnZjjf() => DrawState = DrawState.Lacing;

        /// <summary>
        /// 端头钢筋：点击加单根纵筋
        /// </summary>
        public void BtnZjdd() => DrawState = DrawState.SingleRebar;

        /// <summary>
        /// 点击的面画纵筋线
        /// </summary>
        public void BtnZjld() => DrawState = DrawState.DrawRebar;

        /// <summary>
        /// 依次点选箍筋经过的纵筋（框选也如此，窗口不取拖出的框）
        /// </summary>
        public void BtnGjkx() => DrawState = DrawState.ColumSupport;

        /// <summary>
        /// Single pick and box pick both lead to the same ColumSupport state.
        /// </summary>
        public void BtnGjdx() => DrawState = DrawState.ColumSupport;

        /// <summary>
        /// 点选拉筋两端的纵筋（框选也如此，窗口不取拖出的框）
        /// </summary>
        public void BtnLjkx() => DrawState = DrawState.SelectHookBar;

        /// <summary>
        /// Same state as BtnLjkx.
        /// </summary>
        public void BtnLDx() => DrawState = DrawState.SelectHookBar;

        /// <summary>
        /// 钢筋参数
        /// </summary>
        public void BtnDescrip()
        {
            // Cover and spacing are shown in millimetres, before conversion to feet. A diameter of
            // zero or less is shown as 默认.
            XCMessageBox.Show($"纵筋中心到截面边：{CoverMm}mm\n纵筋最大间距：{MaxSpacingMm}mm\n角筋直径：{(DrawModel.CornerDiameter > 0 ? DrawModel.CornerDiameter + "mm" : "默认")}\n中部筋直径：{(DrawModel.MiddleDiameter > 0 ? DrawModel.MiddleDiameter + "mm" : "默认")}", "钢筋参数");
        }

        /// <summary>
        /// 钢筋信息：各组纵筋与箍筋、拉筋的道数
        /// </summary>
        public void BtnRebarCheck()
        {
            // The bar counts come from DrawModel. The longitudinal text comes from the detail that
            // UpdateWindow last stored on the window.
            XCMessageBox.Show($"纵筋：{new GroupDetailConvert().GetAllZJText(window.WallColumnGroupDetail)}\n箍筋：{DrawModel.Stirrups.Count}道\n拉筋：{DrawModel.HookBars.Count}根", "钢筋信息");
        }

        /// <summary>
        /// 修改钢筋直径：窗口给出直径与角筋、中部筋或全部纵筋
        /// </summary>
        public void BtnUpdateDiameter()
        {
            FrmUpdateDiameter frm = new FrmUpdateDiameter();
            // Only a confirmed dialog changes the model; a cancel leaves the bars and outputs as
            // they are.
            if (frm.ShowDialog() == true)
            {
                Change(() => DrawModel.SetDiameter(frm.Diameter, frm.ZjType));
            }
        }

        /// <summary>
        /// 重新取窗口给出的截面轮廓，画的钢筋全部清除
        /// </summary>
        public void BtnReGetOutLine()
        {
            // Cover and spacing go to the model in feet: 30 mm is about 0.0984 ft and 200 mm about
            // 0.656 ft. Any bars drawn on the previous model are lost.
            DrawModel = new XcWallColumnDrawModel(window.DicDrawData, CoverMm.MmToFeet(), MaxSpacingMm.MmToFeet());
            UpdateWindow();
        }

        private XYZ GetPoint(MouseEventArgs e)
        {
            // Maps the pixel position to drawing coordinates through the picture box. The section
            // is flat, so Z is 0.
            DPoint point = window.cadPictBox.GetRealPoint(new System.Drawing.Point(e.X, e.Y));
            return new XYZ(point.X, point.Y, 0);
        }

        private void Change(Action change)
        {
            // First the edit, then the outputs rebuilt from the edited model, then the repaint, so
            // the picture and the outputs show the same state.
            change();
            UpdateWindow();
            window.cadPictBox.Refresh();
        }

        /// <summary>
        /// 窗口的输出：柱详图，其 JSON（也作柱信息的 RebarJson），纵筋文字作柱信息的 MainBar
        /// </summary>
        private void UpdateWindow()
        {
            XcColumnDetail detail = DrawModel.GetGroupDetail();
            window.WallColumnGroupDetail = detail;
            // One JSON string is stored both on the window and on the column model.
            window.RebarJson = JsonConvert.SerializeObject(detail);
            window.ColModel.RebarJson = window.RebarJson;
            window.ColModel.MainBar = new GroupDetailConvert().GetAllZJText(detail);
        }
    }
}
