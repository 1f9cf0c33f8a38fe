/*
 * Dialog for the extra reinforcement at a beam: hanging bars and added stirrups, each with its own
 * tick box and text string. The constructor sets default strings. The Loaded handlers then copy
 * BeamDjRebarInfo and BeamAddHooping into the boxes, so values the caller sets before showing
 * replace the defaults. On confirm through Btn_Click, a string is copied back only when its box is
 * ticked and non-empty. Otherwise the property keeps its earlier value, so the caller should read
 * the IsSelect flags together with the strings. A button also starts an external helper program if
 * it exists next to the assembly.
 */
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Utils;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmSubjoinRebarSel.xaml 梁附加钢筋选择界面
    /// </summary>
    public partial class FrmSubjoinRebarSel
    {
        //梁筋直接输入附加筋
        public string BeamAddHooping { get; set; }

        //附加箍筋信息
        public string BeamDjRebarInfo { get; set; }

        //选中吊筋
        public bool IsSelectHangingRebar { get; set; } = true;

        //选中箍筋
        public bool IsSelectStirrupRebar { get; set; } = true;

        #region 初始化

        public FrmSubjoinRebarSel()
        {
            InitializeComponent();

            //赋默认值
            BeamDjRebarInfo = "2C14";
            // The defaults are set twice, in the properties and in the boxes; the Loaded handlers
            // later overwrite the boxes from the properties.
            BeamAddHooping = "2C6@50(4)";
            RebarInfo.Text = "2C14";
            txtGj.Text = "2C6@50(4)";

            ChBox_HangingRebar.IsChecked = true;
            ChBox_StirrupRebar.IsChecked = true;

            MouseLeftButtonDown += new MouseButtonEventHandler((o, e) => { this.DragMove(); });
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cancel(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with ShowDialog returning false; the properties are left as they
            // were.
            DialogResult = false;
        } 
        #endregion

        #region 确定按钮
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Comfirm(object sender, RoutedEventArgs e)
        {
            // This confirm handler copies nothing back from the boxes; only Btn_Click does that.
            DialogResult = true;
        } 
        #endregion

        #region 添加吊筋/箍筋信息
        /// <summary>
        /// 添加吊筋/箍筋信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChBox_StirrupRebar_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the flag in step with the tick box on each click. Its initial true matches the
            // IsChecked set in the constructor.
            IsSelectStirrupRebar = (bool)ChBox_StirrupRebar.IsChecked;
        } 
        #endregion

        #region 吊筋按钮点击事件
        /// <summary>
        /// 吊筋按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChBox_HangingRebar_Click(object sender, RoutedEventArgs e)
        {
            IsSelectHangingRebar = (bool)ChBox_HangingRebar.IsChecked;
        } 
        #endregion

        /// <summary>
        /// 文本框加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            RebarInfo.Text = BeamDjRebarInfo;
        }

        #region 打开梁编号助手事件
        /// <summary>
        /// 打开梁编号助手
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenRebarHelperWindow_Click(object sender, RoutedEventArgs e)
        {
            // Looks for the helper executable in an OfflineTools folder beside this assembly's
            // file. When the file is absent, the click does nothing and shows no message.
            var strFullH = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"OfflineTools", "梁钢筋编号助手.exe");
            if (File.Exists(strFullH))
            {
                System.Diagnostics.Process.Start(strFullH);
            }
        }
        #endregion

        /// <summary>
        /// 附加筋加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGj_Loaded(object sender, RoutedEventArgs e)
        {
            txtGj.Text = BeamAddHooping;
        }

        /// <summary>
        /// 两按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn != null)
            {
                if (btn.Name == "Cancel")
                {
                    this.DialogResult = false;
                }
                else if (btn.Name == "Comfirm")
                {
                    //获取吊筋信息
                    string strDjRebar = "";
                    // Copied only when hanging bars are ticked and the box has text. Otherwise
                    // BeamDjRebarInfo keeps its default or the caller's value.
                    if (IsSelectHangingRebar && RebarInfo.Text.IsNotNullAndNotEmpty())
                    {
                        strDjRebar = RebarInfo.Text;
                        BeamDjRebarInfo = strDjRebar;
                    }
                    //获取箍筋信息
                    string strGjRebar = "";
                    // Same rule for the added stirrup string; an unticked or empty box leaves
                    // BeamAddHooping unchanged.
                    if (IsSelectStirrupRebar && txtGj.Text.IsNotNullAndNotEmpty())
                    {
                        strGjRebar = txtGj.Text;
                        BeamAddHooping = strGjRebar;
                    }

                    this.DialogResult = true;
                }
            }
        }
    }
}
