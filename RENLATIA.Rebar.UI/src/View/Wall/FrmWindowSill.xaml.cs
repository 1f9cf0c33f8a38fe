/*
 * Collects the window-sill reinforcement: horizontal and vertical main bars, anchoring with its
 * length, bend lengths, bend style and slope bars. Text boxes are filled from the properties when
 * they load. btn_Ok_Click then reads and checks the controls in a fixed order, writing each
 * property as it passes, and closes with true only at the end. Btn_Click is a separate check: it
 * parses the horizontal bar string as a double-wall pattern, and on success it neither stores
 * anything nor closes the dialog.
 */
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.Utils;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.UI.View.Wall
{
    public partial class FrmWindowSill
    {
        #region 属性
        //横向主筋
        public string HorRebar { get; set; }

        //是否锚固
        public bool IsAnchor { get; set; }

        //锚固长度
        public double AnchorLength { get; set; }

        //弯折长度
        public double BendLength { get; set; }

        //竖向主筋
        public string VerRebar { get; set; }

        /// <summary>
        /// Set on OK to the text content of the selected bend-style ComboBoxItem.
        /// </summary>
        public string BendType { get; set; }

        //竖向弯折长度
        public double VerBendLength { get; set; }

        //坡度钢筋
        public string SlopeRebar { get; set; }

        #endregion
        #region 初始化
        /// <summary>
        /// The Loaded handlers below copy HorRebar, VerRebar and SlopeRebar into their boxes, so
        /// the caller can preset them after construction.
        /// </summary>
        public FrmWindowSill()
        {
            InitializeComponent();
        }

        #region 窗台板横筋信息
        /// <summary>
        /// txt加载--窗台板横筋信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_HorRebar_Loaded(object sender, RoutedEventArgs e)
        {
            txt_HorRebar.Text = HorRebar;
        }

        /// <summary>
        /// btn_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            //判断主筋是否输入正确
            //解析钢筋并记录类型
            var tModelInfo = RebarBaseUtil.RevitBarPatternInfo(txt_HorRebar.Text, HillRebarTypeUtil.WallDouble);
            // The pattern must parse and must yield a non-empty distribution-bar part; otherwise
            // the message is shown.
            if (tModelInfo == null || !tModelInfo.DistributionBar.IsNotNullAndNotEmpty())
            {
                MessageBox.Show("主筋输入格式错误，请重新输入");
                return;
            }
        }
        #endregion

        #region 窗台板竖筋信息
        /// <summary>
        /// txt--窗台板竖筋信息加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_VerRebar_Loaded(object sender, RoutedEventArgs e)
        {
            txt_VerRebar.Text = VerRebar;
        }
        #endregion
        #region 坡度钢筋
        /// <summary>
        /// 坡度钢筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Slope_Loaded(object sender, RoutedEventArgs e)
        {
            txt_Slope.Text = SlopeRebar;
        } 
        #endregion

        #region 确定按钮
        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Properties are assigned one by one as checks pass, so an early return or exception
            // leaves the earlier ones updated while the dialog stays open.
            try
            {
                //获取是否锚固
                IsAnchor = (bool)chk_Anchor.IsChecked;

                //锚固长度
                if (IsAnchor)
                {
                    // AnchorLength is read only when anchoring is ticked; otherwise it keeps its
                    // previous value.
                    if (txt_AnchorLength.Text.IsNullOrEmptyOrWhiteSpace())
                    {
                        MessageBox.Show("锚固长度不能为空，请输入值。");
                        return;
                    }
                    // Non-numeric text throws here and is handled by the catch below; a negative
                    // value is rejected just after.
                    AnchorLength = double.Parse(txt_AnchorLength.Text);

                    if (AnchorLength < 0)
                    {
                        MessageBox.Show("锚固长度输入值无效，请输入值。");
                        return;
                    }
                }
                //弯折长度
                if (txt_BendLength.Text.IsNullOrEmptyOrWhiteSpace())
                {
                    MessageBox.Show("弯折长度不能为空，请输入值。");
                    return;
                }
                // The bend length is required whether or not anchoring is ticked; 0 is allowed.
                BendLength = double.Parse(txt_BendLength.Text);

                if (BendLength < 0)
                {
                    MessageBox.Show("弯折长度输入值无效，请输入值。");
                    return;
                }

                //横向主筋
                if (txt_HorRebar.Text.IsNullOrEmptyOrWhiteSpace())
                {
                    MessageBox.Show("横向主筋不能为空，请输入值。");
                    return;
                }
                // Only checked for being non-blank; unlike Btn_Click, no bar-pattern parse is done
                // on this path.
                HorRebar = txt_HorRebar.Text;

                //竖向主筋
                if (txt_VerRebar.Text.IsNullOrEmptyOrWhiteSpace())
                {
                    MessageBox.Show("竖向主筋不能为空，请输入值。");
                    return;
                }
                VerRebar = txt_VerRebar.Text;

                //竖向弯折长度
                if (txt_VerBend.Text.IsNullOrEmptyOrWhiteSpace())
                {
                    MessageBox.Show("竖向弯折长度不能为空，请输入值。");
                    return;
                }
                VerBendLength = double.Parse(txt_VerBend.Text);

                if (VerBendLength < 0)
                {
                    MessageBox.Show("竖向弯折长度输入值无效，请输入值。");
                    return;
                }

                //单选判断钢筋弯曲样式
                var type = comb_BendStyle.SelectedItem as ComboBoxItem;
                // With no item selected, type is null and the dereference throws, which the catch
                // turns into the generic message.
                BendType = type.Content.ToString();

                //坡度钢筋
                SlopeRebar = txt_Slope.Text;

                // SlopeRebar is stored without any check and may be empty.
                this.DialogResult = true;
            }
            catch
            {
                // A parse error shows a message and returns to the form, leaving the dialog open.
                MessageBox.Show("数据输入不正确，请输入有效值");
                return;
            }
        }
        #endregion

        #region 取消按钮
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Returns false; properties keep their earlier values.
            this.DialogResult = false;
        } 
        #endregion

       
        #endregion
    }
}
