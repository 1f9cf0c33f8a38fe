/*
 * Runs a dialog for laying out rebar in a wall-column cross-section, drawn on a CAD picture box.
 * The constructor stores the section drawing data and an empty column model. The controller is
 * built only when the window raises Loaded, and the canvas handlers are attached right after that,
 * so they always find a controller. A mouse-down on the canvas goes to a controller method chosen
 * first by the draw model's hook state and then by the controller's DrawState. Painting renders
 * the controller's CAD image with the draw model on top, and the toolbar buttons pass their work
 * to the controller, in one case after a check.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.Revit.DB;
using CADImport;
using CADImport.FaceModule;
using Newtonsoft.Json;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.UI;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.ViewModel.DrawCommon;
using Point = System.Drawing.Point;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// FrmCreateWallColumn.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCreateWallColumn : Window
    {
        /// <summary>
        /// Callback shapes stored in the public fields method, rightMethod and multipleMethod;
        /// LeftButtonDown, RightButtonDown and MultipleMethod take a delegate of these types and
        /// invoke it.
        /// </summary>
        public delegate void LeftMethod(System.Windows.Forms.MouseEventArgs e);
        public delegate void RightMethod(System.Windows.Forms.MouseEventArgs e);
        public delegate void MultipleSelectMethod();
        public delegate void DoubleClickLeftMethod(System.Windows.Forms.MouseEventArgs e);

        /// <summary>
        /// DicDrawData is assigned here, before Loaded fires, so it is already set when the
        /// controller is built in MainWindow_Loaded.
        /// </summary>
        public FrmCreateWallColumn(Dictionary<string, List<XYZ>> dicDrawData)
        {
            InitializeComponent();
            DicDrawData = dicDrawData;
            this.Loaded += MainWindow_Loaded;
            ColModel = new XcUIBaseColumn();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The controller takes this window, so it is made only once the XAML controls exist;
            // InitializeEvent runs after it so no canvas handler can fire while controller is
            // still null.
            controller = new FrmCreateWallColumnController(this);

            InitializeEvent();
        }

        /// <summary>
        /// Always a fresh, empty XcUIBaseColumn at construction; nothing in this window replaces
        /// it.
        /// </summary>
        public XcUIBaseColumn ColModel;

        /// <summary>
        /// 截面的绘制数据（GroupDetailConvert.ConvertToDictionary），控制器由它取得截面轮廓
        /// </summary>
        internal Dictionary<string, List<XYZ>> DicDrawData { get; }
      
        public XcColumnDetail WallColumnGroupDetail { get; set; }

        internal string RebarJson;

        public LeftMethod method;

        public RightMethod rightMethod;

        public MultipleSelectMethod multipleMethod;

        private FrmCreateWallColumnController controller;


        /// <summary>
        /// 绑定方法事件
        /// </summary>
        internal void InitializeEvent()
        {
           


            // Paint draws the canvas, and MouseMove and MouseWheel trigger repaints or zooms; all
            // the handlers read controller, which is why this wiring waits for Loaded.
            cadPictBox.MouseDown += CadPictureBox1_MouseDown;
            cadPictBox.KeyUp += CadPictureBox1_KeyUp;
            cadPictBox.KeyDown += CadPictureBox1_KeyDown;
            cadPictBox.MouseMove += CadPictureBox1_MouseMove;
            cadPictBox.MouseUp += CadPictureBox1_MouseUp;
            this.cadPictBox.ScrollEvent += XcPictureBox_ScrollEvent;
            this.cadPictBox.MouseWheel += XcPictureBox_MouseWheel;
            cadPictBox.Paint += CadPictureBox1_Paint;
        }

        /// <summary>
        /// 获取钢筋方式
        /// </summary>
        /// <param name="e"></param>
        private void LeftButtonDown(System.Windows.Forms.MouseEventArgs e, LeftMethod method)
        {
            // Only a left click reaches the delegate; right and middle clicks are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                method(e);
            }
        }

        /// <summary>
        /// 获取点击鼠标右键的方法
        /// </summary>
        /// <param name="e"></param>
        /// <param name="method"></param>
        private void RightButtonDown(System.Windows.Forms.MouseEventArgs e, RightMethod method)
        {
            // Only a right click reaches the delegate.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                method(e);
            }
        }
     

        #region 画布鼠标事件
        /// <summary>
        /// 鼠标按下事件
        /// 1.选择图形
        /// 2.绘制图形
        /// 3.选择套筛箍筋基点
        /// 4.选中支座
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadPictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hook-point picking overrides every draw state: while GetHookState() is true, each
            // click goes to GetHookBarPoint and the switch below is skipped.
            if (controller.DrawModel.GetHookState())
            {
                GetHookBarPoint(e);
                return;
            }
            // A DrawState with no case here leaves the click without effect.
            switch (controller.DrawState)
            {
                case DrawState.DrawRebar:
                    DrawEdgeRebar(e);
                    break;
                case DrawState.SingleRebar:
                    DrawSingleRebar(e);
                    break;
                case DrawState.SelectHookBar://选择套筛点
                    GetHookBarPoint(e);
                    break;
                case DrawState.ColumSupport://选择支座
                    DrawSelectHookBar(e);
                    break;
                case DrawState.Lacing://选择环形筛箍
                    CreateLacing(e);
                    break;
            }
        }

        /// <summary>
        /// 按键松起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadPictureBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (controller.DrawState)
            {
                case DrawState.DrawRebar:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 按键按下
        /// </summary>
        private void CadPictureBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (controller.DrawState)
            {
                case DrawState.DrawRebar:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 移动鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadPictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
           
            // Forces an immediate repaint on every mouse move, so CadPictureBox1_Paint redraws the
            // image and the draw model each time the cursor moves.
            cadPictBox.Refresh();
        }

        internal void MultipleMethod(MultipleSelectMethod multipleMethod)
        {
                // The delegate is called as given; passing null throws a NullReferenceException.
                multipleMethod();
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadPictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
  
        }


        /// <summary>
        /// 监听并且阻止图片的默认的Scroll事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XcPictureBox_ScrollEvent(object sender, ScrollEventArgsExt e)
        {
            e.Handled = true;
        }

        private void XcPictureBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Wheel zoom does nothing until the controller has a CAD image loaded.
            if (controller.CADImage != null)
            {
                System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
                if (e.Delta != 0)
                {
                    // Each wheel step scales the current zoom by 1.1 in or 1/1.1 out; from a zoom
                    // of 2.0, one step up gives 2.2 and one step down gives about 1.818.
                    double pzoom = e.Delta > 0 ? 1.1 : 1 / 1.1;

                    double zoom = cadPictBox.CalZoom() * pzoom;
                    // A zoom-in that would reach 100 or more is dropped, so the view stays below
                    // that level; zooming out has no lower limit here.
                    if (zoom >= 100)
                        return;
                    // The cursor position is converted to client coordinates and passed to Zoom as
                    // a real point, together with the real point of the control's centre.
                    Point point = this.cadPictBox.PointToClient(System.Windows.Forms.Cursor.Position);
                    cadPictBox.Zoom(zoom, cadPictBox.GetRealPoint(new Point(ctrl.Width / 2, ctrl.Height / 2)),
                            cadPictBox.GetRealPoint(point));
                }
            }
        }

        /// <summary>
        ///画布绘制方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadPictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            CADImage cadImage = GetCADImage();

            // The inverted world matrix is applied to the Graphics before anything is drawn, so
            // the CAD image and the overlay share one transform.
            cadPictBox.WorldMatrix.Invert();
            e.Graphics.MultiplyTransform(cadPictBox.WorldMatrix);
            // The overlay is drawn only when an image exists; in SingleRebar state DrawSingleLine
            // also receives the picture box, otherwise the draw model's plain Draw is used.
            if (cadImage != null)
            {
                cadImage.Render(e.Graphics, System.Windows.Forms.AnchorStyles.None);
                //在级别为None层添加自定义
                if (controller.DrawState == DrawState.SingleRebar)
                    controller.DrawModel.DrawSingleLine(e.Graphics, cadPictBox);
                else
                    controller.DrawModel.Draw(e.Graphics);
            }
                
        }
        #endregion

        #region 创建竖向钢筋
        /// <summary>
        /// 绘制边缘钢筋
        /// </summary>
        /// <param name="e"></param>
        private void DrawEdgeRebar(System.Windows.Forms.MouseEventArgs e)
        {
           // This wrapper and the four below it only pass the click to the controller method of
           // the same name, which does the drawing and state changes.
           controller.DrawEdgeRebar(e);
        }

        /// <summary>
        /// 绘制单行钢筋
        /// </summary>
        /// <param name="e"></param>
        private void DrawSingleRebar(System.Windows.Forms.MouseEventArgs e)
        {
            controller.DrawSingleRebar(e);
        }

        /// <summary>
        /// 捕获钢筋点
        /// </summary>
        /// <param name="e"></param>
        private void GetHookBarPoint(System.Windows.Forms.MouseEventArgs e)
        {
            controller.GetHookBarPoint(e);
        }

        /// <summary>
        /// 绘制支座
        /// </summary>
        /// <param name="e"></param>
        private void DrawSelectHookBar(System.Windows.Forms.MouseEventArgs e)
        {
           controller.DrawSelectHookBar(e);
        }

        /// <summary>
        /// 绘制环形箍筋
        /// </summary>
        /// <param name="e"></param>
        private void CreateLacing(System.Windows.Forms.MouseEventArgs e)
        {
            controller.CreateLacing(e);
        }

        #endregion

        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            // Gives a false DialogResult to the caller of ShowDialog before the window closes.
            this.DialogResult = false;
            this.Close();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Gives a true DialogResult; nothing is validated or saved here before closing.
            this.DialogResult = true;
            this.Close();
        }

        private void btnJbzj_Click(object sender, RoutedEventArgs e)
        {
            // Generating this rebar needs at least one entry in DicColumRebar; with none, a
            // warning is shown and nothing is generated.
            if (controller.DrawModel.DicColumRebar.Count == 0)
            {
                XCPrompt.MessageWarningNT( "请先面筋，然后在生成竖向钢筋");
                return;
            }
            controller.DrewHengdiRein();
        }



        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUndo_Click(object sender, RoutedEventArgs e)
        {
            // Undo and redo history is held and applied by the controller; this window keeps no
            // history.
            controller.BtnUndo();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRedo_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnRedo();
        }

        /// <summary>
        /// 删除所有绘制图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelAll_Click(object sender, RoutedEventArgs e)
        {
            // Deleting all shapes is done entirely by the controller; no confirmation is asked
            // here.
            controller.BtnDelAll();
        }


        /// <summary>
        /// 删除钢筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelRebar_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnDelRebar();
        }

        /// <summary>
        /// 绘制暗柱箍筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZjjf_Click(object sender, RoutedEventArgs e)
        {
            // From here to the end of the buttons, each handler is a single call to the controller
            // with no checks of its own.
            controller.BtnZjjf();
            
        }

        /// <summary>
        /// 绘制暗柱端头钢筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZjdd_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnZjdd();
        }


        /// <summary>
        /// 绘制剪力墙矩形拉筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGjkx_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnGjkx();
        }


        /// <summary>
        /// 绘制剪力墙钢筋吊筋方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGjdx_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnGjdx();
        }

        /// <summary>
        /// 绘制剪力墙矩形拉筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLjkx_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnLjkx();
        }


        /// <summary>
        /// 绘制剪力墙钢筋吊筋方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLjDx_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnLDx();
        }

        /// <summary>
        /// 钢筋参数查看界面功能函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDescrip_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnDescrip();
        }



        /// <summary>
        /// 绘制钢筋信息页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRebarCheck_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnRebarCheck();
        }


        /// <summary>
        /// 自动生成钢筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoMatch_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnAutoMatch();
        }

        /// <summary>
        /// 修改钢筋直径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateDiameter_Click(object sender, RoutedEventArgs e)
        {
            // Whether FrmUpdateDiameter is opened and how its Diameter and ZjType are applied is
            // decided inside the controller.
            controller.BtnUpdateDiameter();
        }


        #region 和联动界面交互
        public CADImage GetCADImage()
        {
            // Valid only after Loaded; before that controller is null and this call throws a
            // NullReferenceException.
            return controller.CADImage;
        }
        #endregion


        private void btnZjld_Click(object sender, RoutedEventArgs e)
        {
            controller.BtnZjld();
        }

        private void btnReGetOutLine_Click(object sender, RoutedEventArgs e)
        {
           controller.BtnReGetOutLine();
        }
    }
}
