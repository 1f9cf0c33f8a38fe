/*
 * Edits the rebar for an overhanging slab as four records: top and bottom, each in X and Y. Each
 * record holds a bar string, a hook flag, and anchor and bend lengths. The caller may preset any
 * of the four models, and each Loaded handler copies a non-null model into its controls.
 * btn_Ok_Click checks the hook boxes first, then the lengths for hooked directions, then any bar
 * string that was entered. Only when every check passes does it build four new models and set
 * DialogResult; the first failure shows a message and leaves the dialog open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENLATIA.Rebar.Utils;
using RENLATIA.Rebar.UI.ViewModel;


namespace RENLATIA.Rebar.UI.View.Slab
{
    public partial  class FrmStretchOutSlab
    {
        #region 声明
        //上部X方向钢筋信息
        public StretchOutSlabModel UpXRebarMessage;
        //上部Y方向钢筋信息
        public StretchOutSlabModel UpYRebarMessage;
        //下部X方向钢筋信息
        public StretchOutSlabModel DownXRebarMessage;
        //下部Y方向钢筋信息
        public StretchOutSlabModel DownYRebarMessage;
        #endregion

        #region 初始化
        /// <summary>
        /// All four models start as null; a Loaded handler leaves its controls at their XAML
        /// defaults when its model stays null.
        /// </summary>
        public FrmStretchOutSlab()
        {
            InitializeComponent();

            MouseLeftButtonDown += new MouseButtonEventHandler((o, e) => { DragMove(); });

            UpXRebarMessage = null;
            UpYRebarMessage = null;
            DownXRebarMessage = null;
            DownYRebarMessage = null;
        }
        #endregion

        #region 钢筋钩
        /// <summary>
        /// 上部X方向钢筋钩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_UpDirX_Loaded(object sender, RoutedEventArgs e)
        {
            // A model created without a hook carries -1 lengths, so reopening with such a model
            // shows "-1" in the length boxes.
            if (UpXRebarMessage != null)
            {
                txt_UpXRebar.Text = UpXRebarMessage.RebarMessage;
                chk_UpXHook.IsChecked = UpXRebarMessage.HasHook;
                txt_UpXAnchor.Text = UpXRebarMessage.AnchorLength.ToString();
                txt_UpXBend.Text = UpXRebarMessage.BendLength.ToString();
            }
        }

        /// <summary>
        ///  上部Y方向钢筋钩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_UpDirY_Loaded(object sender, RoutedEventArgs e)
        {
            if (UpYRebarMessage != null)
            {
                txt_UpYRebar.Text = UpYRebarMessage.RebarMessage;
                chk_UpYHook.IsChecked = UpYRebarMessage.HasHook;
                txt_UpYAnchor.Text = UpYRebarMessage.AnchorLength.ToString();
                txt_UpYBend.Text = UpYRebarMessage.BendLength.ToString();
            }
        }

        /// <summary>
        /// 下部钢筋X方向钢筋钩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_DownDirX_Loaded(object sender, RoutedEventArgs e)
        {
            if (DownXRebarMessage != null)
            {
                txt_DownXRebar.Text = DownXRebarMessage.RebarMessage;
                chk_DownXHook.IsChecked = DownXRebarMessage.HasHook;
                txt_DownXAnchor.Text = DownXRebarMessage.AnchorLength.ToString();
                txt_DownXBend.Text = DownXRebarMessage.BendLength.ToString();
            }
        }

        /// <summary>
        /// 下部钢筋Y方向钢筋钩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_DownDirY_Loaded(object sender, RoutedEventArgs e)
        {
            if (DownYRebarMessage != null)
            {
                txt_DownYRebar.Text = DownYRebarMessage.RebarMessage;
                chk_DownYHook.IsChecked = DownYRebarMessage.HasHook;
                txt_DownYAnchor.Text = DownYRebarMessage.AnchorLength.ToString();
                txt_DownYBend.Text = DownYRebarMessage.BendLength.ToString();
            }
        }

        /// <summary>
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            // Only the cancel button is handled here; OK goes through btn_Ok_Click.
            var btn = sender as Button;
            if (btn != null && btn.Name == "btn_Cancel")
            {
                this.DialogResult = false;
            }
        }
        #endregion

        #region 确认按钮
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // A bool? with no value gives an empty string from ToString, so this rejects a hook
            // box left in the indeterminate state. True and false both pass.
            if (!chk_UpXHook.IsChecked.ToString().IsNotNullAndNotEmpty())
            {
                MessageBox.Show("请选择上部x方向是否有钩。");
                return;
            }

            if (!chk_UpYHook.IsChecked.ToString().IsNotNullAndNotEmpty())
            {
                MessageBox.Show("请选择上部Y方向是否有钩。");
                return;
            }

            if (!chk_DownXHook.IsChecked.ToString().IsNotNullAndNotEmpty())
            {
                MessageBox.Show("请选择下部X方向是否有钩。");
                return;
            }

            if (!chk_DownYHook.IsChecked.ToString().IsNotNullAndNotEmpty())
            {
                MessageBox.Show("请选择下部Y方向是否有钩。");
                return;
            }

            double len;
            // For a hooked direction, the text must be non-blank, parse as a double, and be at
            // least 0. An empty text is replaced by "-1" so it fails the len < 0 test. Examples:
            // "abc" fails the parse, "-5" fails the range, and "0" passes.
            if (chk_UpXHook.IsChecked == true
                && (txt_UpXAnchor.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_UpXAnchor.Text.IsNotNullAndNotEmpty() ? txt_UpXAnchor.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写上部X方向弯锚长度");
                return;
            }

            if (chk_UpXHook.IsChecked == true
                && (txt_UpXBend.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_UpXBend.Text.IsNotNullAndNotEmpty() ? txt_UpXBend.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写上部X方向弯折长度");
                return;
            }

            if (chk_UpYHook.IsChecked == true
                && (txt_UpYAnchor.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_UpYAnchor.Text.IsNotNullAndNotEmpty() ? txt_UpYAnchor.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写上部Y方向锚长");
                return;
            }

            if (chk_UpYHook.IsChecked == true
                && (txt_UpYBend.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_UpYBend.Text.IsNotNullAndNotEmpty() ? txt_UpYBend.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写上部Y方向弯折长度");
                return;
            }

            if (chk_DownXHook.IsChecked == true
                && (txt_DownXAnchor.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_DownXAnchor.Text.IsNotNullAndNotEmpty() ? txt_DownXAnchor.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写下部X方向锚长");
                return;
            }

            if (chk_DownXHook.IsChecked == true
                && (txt_DownXBend.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_DownXBend.Text.IsNotNullAndNotEmpty() ? txt_DownXBend.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写下部X方向弯折长度");
                return;
            }

            if (chk_DownYHook.IsChecked == true
                && (txt_DownYAnchor.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_DownYAnchor.Text.IsNotNullAndNotEmpty() ? txt_DownYAnchor.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写下部Y方向锚长");
                return;
            }

            if (chk_DownYHook.IsChecked == true
                && (txt_DownYBend.Text.IsNullOrEmptyOrWhiteSpace() || !double.TryParse(txt_DownYBend.Text.IsNotNullAndNotEmpty() ? txt_DownYBend.Text : "-1", out len) || len < 0))
            {
                MessageBox.Show("请填写下部Y方向弯折长度");
                return;
            }

            // Bar strings are optional; an empty box skips the RevitBarInfo parse, and any
            // non-empty text must parse to a non-null result.
            if (txt_UpXRebar.Text.IsNotNullAndNotEmpty()
                && RebarBaseUtil.RevitBarInfo(txt_UpXRebar.Text) == null)
            {
                MessageBox.Show("上部X方向钢筋输入错误");
                return;
            }

            if (txt_UpYRebar.Text.IsNotNullAndNotEmpty()
                && RebarBaseUtil.RevitBarInfo(txt_UpYRebar.Text) == null)
            {
                MessageBox.Show("上部Y方向钢筋输入错误");
                return;
            }

            if (txt_DownXRebar.Text.IsNotNullAndNotEmpty()
                && RebarBaseUtil.RevitBarInfo(txt_DownXRebar.Text) == null)
            {
                MessageBox.Show("下部X方向钢筋输入错误");
                return;
            }

            if (txt_DownYRebar.Text.IsNotNullAndNotEmpty()
                && RebarBaseUtil.RevitBarInfo(txt_DownYRebar.Text) == null)
            {
                MessageBox.Show("下部Y方向钢筋输入错误");
                return;
            }

            // The casts cannot see null here because the checks above reject indeterminate boxes.
            // Unhooked directions store -1 for both lengths, and the double.Parse calls only run
            // for hooked ones, whose text was already validated.
            UpXRebarMessage = new StretchOutSlabModel(txt_UpXRebar.Text, (bool)chk_UpXHook.IsChecked, (chk_UpXHook.IsChecked == true) ? double.Parse(txt_UpXAnchor.Text) : -1, (chk_UpXHook.IsChecked == true) ? double.Parse(txt_UpXBend.Text) : -1);
            UpYRebarMessage = new StretchOutSlabModel(txt_UpYRebar.Text, (bool)chk_UpYHook.IsChecked, (chk_UpYHook.IsChecked == true) ? double.Parse(txt_UpYAnchor.Text) : -1, (chk_UpYHook.IsChecked == true) ? double.Parse(txt_UpYBend.Text) : -1);
            DownXRebarMessage = new StretchOutSlabModel(txt_DownXRebar.Text, (bool)chk_DownXHook.IsChecked, (chk_DownXHook.IsChecked == true) ? double.Parse(txt_DownXAnchor.Text) : -1, (chk_DownXHook.IsChecked == true) ? double.Parse(txt_DownXBend.Text) : -1);
            DownYRebarMessage = new StretchOutSlabModel(txt_DownYRebar.Text, (bool)chk_DownYHook.IsChecked, (chk_DownYHook.IsChecked == true) ? double.Parse(txt_DownYAnchor.Text) : -1, (chk_DownYHook.IsChecked == true) ? double.Parse(txt_DownYBend.Text) : -1);

            this.DialogResult = true;
        } 
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Returns false and leaves the four models at their earlier values.
            this.DialogResult = false;
        } 
        #endregion
    }
}
