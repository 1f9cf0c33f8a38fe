using System;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Model;
using RENLATIA.Common.UIHelper;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmSlabAttachRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmSlabAttachRebar
    {
        /// <summary>
        /// 附加筋
        /// </summary>
        public string RebarMessage { get; set; }

        /// <summary>
        /// 阳台板附加筋
        /// </summary>
        public FrmSlabAttachRebar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 附加筋加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_AttachRebar_Loaded(object sender, RoutedEventArgs e)
        {
            // The text comes from RebarMessage only at Loaded, so it must be set before the window
            // is shown.
            txt_AttachRebar.Text = RebarMessage;
        }

        /// <summary>
        /// 配置框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Click(object sender, RoutedEventArgs e)
        {
            string name = (sender as TextBox).Name;

            switch (name)
            {
                // nameof keeps this case tied to the control's field name, unlike the string cases
                // in the polygon slab dialog.
                case nameof(txt_AttachRebar):
                    txt_AttachRebar.SetTextBox();
                    break;
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // int.TryParse rejects empty, non-numeric or out-of-range text without throwing.
            int space;
            if (!int.TryParse(txt_AttachRebar.Text, out space))
            {
                MessageBox.Show("请输入有效的整数");
                return;
            }
            RebarMessage rebarModel = new RebarMessage()
            {
                TwoRebarSpace = space,
            };
            //传值到TXT中
            WriterIniTxt.WriterTxt_Rebarinput("阳台板", rebarModel);
            this.DialogResult = true;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
