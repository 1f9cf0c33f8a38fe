/*
 * Slab rebar dialog with four exits, each reported through Result for the caller to act on.
 * Selecting points and OK both copy the five rebar texts and the two break flags and set Yes. OK
 * also builds Direction from the X and Y boxes when the caller has not set it. Selecting a line
 * copies the same values but sets Retry, so the caller can pick a line and show the form again.
 * Cancel sets No and copies nothing. SetText refills the boxes from the properties when Result is
 * Yes, so the caller sets the properties and Result before calling it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmMultipleSlabRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmMultipleSlabRebar : MetroWindow
    {
        public int SelectType;
        public string RebarUpXMessage { get; set; }
        public string RebarUpYMessage { get; set; }
        public string RebarDownXMessage { get; set; }
        public string RebarDownYMessage { get; set; }
        public string RebarLajMessage { get; set; }

        /// <summary>
        /// Can be set by the caller before OK; when it is still null, OK builds it from the X and Y
        /// boxes.
        /// </summary>
        public XYZ Direction { get; set; }

        public bool UpRebarBreak { get; set; }
        public bool DownRebarBreak { get; set; }

        /// <summary>
        /// 表示返回的结果，是1则操作成功，是0则是需要继续选择线段
        /// </summary>
        public RENLATIA.Common.Model.MyDialogResult Result;

        public FrmMultipleSlabRebar()
        {
            InitializeComponent();
        }
        private void btn_SelectPoints_Click(object sender, RoutedEventArgs e)
        {


            RebarUpXMessage = txt_RebarUpXMessage.Text;
            RebarUpYMessage = txt_RebarUpYMessage.Text;
            RebarDownXMessage = txt_RebarDownXMessage.Text;
            RebarDownYMessage = txt_RebarDownYMessage.Text;
            RebarLajMessage = txt_RebarLaJMessage.Text;
            // The cast needs a checked or unchecked state; an indeterminate (null) box would make
            // it throw.
            UpRebarBreak = (Boolean)chk_UpBreak.IsChecked;
            DownRebarBreak = (Boolean)chk_DownBreak.IsChecked;

            Result = RENLATIA.Common.Model.MyDialogResult.Yes;
            this.Close();
        }

        public void SetText()
        {
            // Runs only when Result is Yes; in that case Direction must already be set, because
            // its three components are written below.
            if (Result == RENLATIA.Common.Model.MyDialogResult.Yes)
            {
                this.txt_RebarUpXMessage.Text = RebarUpXMessage;
                this.txt_RebarUpYMessage.Text = RebarUpYMessage;
                this.txt_RebarDownXMessage.Text = RebarDownXMessage;
                this.txt_RebarDownYMessage.Text = RebarDownYMessage;
                this.txt_RebarLaJMessage.Text = RebarLajMessage;

                // Z is written to its box here, but OK never reads it back.
                this.txt_X.Text = ConvertUtil.ToString(Direction.X);
                this.txt_Y.Text = ConvertUtil.ToString(Direction.Y);
                this.txt_Z.Text = ConvertUtil.ToString(Direction.Z);
            }

        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            RebarUpXMessage = txt_RebarUpXMessage.Text;
            RebarUpYMessage = txt_RebarUpYMessage.Text;
            RebarDownXMessage = txt_RebarDownXMessage.Text;
            RebarDownYMessage = txt_RebarDownYMessage.Text;
            RebarLajMessage = txt_RebarLaJMessage.Text;
            UpRebarBreak = (Boolean)chk_UpBreak.IsChecked;
            DownRebarBreak = (Boolean)chk_DownBreak.IsChecked;
            // A direction the caller supplied takes priority over the boxes.
            if (Direction == null)
            {
                // Z is always 0, so the direction stays in plan; for example, X "1" and Y "0" give
                // (1, 0, 0).
                Direction = new XYZ(ConvertUtil.ToDouble(txt_X.Text), ConvertUtil.ToDouble(txt_Y.Text), 0);
            }
            Result = RENLATIA.Common.Model.MyDialogResult.Yes;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // None of the texts are copied, so the properties keep whatever values they had
            // before.
            Result = RENLATIA.Common.Model.MyDialogResult.No;
            this.Close();


        }

        private void btn_SelectLine_Click(object sender, RoutedEventArgs e)
        {

            RebarUpXMessage = txt_RebarUpXMessage.Text;
            RebarUpYMessage = txt_RebarUpYMessage.Text;
            RebarDownXMessage = txt_RebarDownXMessage.Text;
            RebarDownYMessage = txt_RebarDownYMessage.Text;
            RebarLajMessage = txt_RebarLaJMessage.Text;
            UpRebarBreak = (Boolean)chk_UpBreak.IsChecked;
            DownRebarBreak = (Boolean)chk_DownBreak.IsChecked;
            // Retry tells the caller to go on selecting a line rather than finish.
            Result = RENLATIA.Common.Model.MyDialogResult.Retry;
            this.Close();


        }

        private void textBoxLoaded(object sender, RoutedEventArgs e)
        {

        }

        private void Btn_Click(object seder, RoutedEventArgs e)
        {
        }

    }
}
