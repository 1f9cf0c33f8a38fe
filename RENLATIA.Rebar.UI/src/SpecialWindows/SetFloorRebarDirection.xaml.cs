/*
 * Collects a rebar drawing direction for a floor, either as typed X and Y components or by sending
 * the caller off to pick a point or line. The pick buttons only record SelectType and close the
 * window. SetText shows Direction in the boxes. Confirm validates the text, sets Result to OK and
 * ApplyAllFloor, and closes. Cancel closes and leaves Result as it was.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows;
using RENLATIA.Common.Model;
using RENLATIA.Common.Utility;
using RENLATIA.Rebar.Command.Rebar;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// Interaction logic for SetFloorRebarDirection.xaml
    /// </summary>
    public partial class SetFloorRebarDirection : MetroWindow
    {

        /// <summary>
        /// Stays 0 until a pick button sets it to one of the SetFloorRebarLineDirection constants.
        /// </summary>
        public int SelectType = 0;
        public MyDialogResult Result;
        public XYZ Direction;
        /// <summary>
        /// True only when the user chose the all-floors answer in the confirm prompt.
        /// </summary>
        public bool ApplyAllFloor { get; private set; }

        public SetFloorRebarDirection()
        {
            InitializeComponent();

        }

        private void BtnChoosePoint_Click(object sender, RoutedEventArgs e)
        {
            this.SelectType = SetFloorRebarLineDirection.SELECT_POINT;
            this.Close();

        }

        private void BtnChooseLine_Click(object sender, RoutedEventArgs e)
        {
            this.SelectType = SetFloorRebarLineDirection.SELECT_LINE;
            this.Close();

        }
        public void SetText()
        {
            // Direction must be set before this is called. Each component is rounded to five
            // decimals.
            TbX.Text = Math.Round(Direction.X, 5).ToString();
            TbY.Text = Math.Round(Direction.Y, 5).ToString();
        }
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            string dir_x = TbX.Text;
            string dir_y = TbY.Text;
            // The test is an exact string match: "0" takes this path, while "0.0" or " 0" go to
            // the else branch.
            if (dir_x == "0" || dir_y == "0")
            {
                try
                {
                    var x = double.Parse(TbX.Text);
                    var y = double.Parse(TbY.Text);
                    // Direction is stored unnormalised; only the check below uses the unit vector.
                    this.Direction = new XYZ(x, y, 0);
                    XYZ xyz = new XYZ(x, y, 0).Normalize();
                    // CrossPoint is taken against a vertical segment from z 0 to 10. If the
                    // result's length does not round to zero at six places, the user is asked
                    // whether to continue even though the line is not perpendicular to the column
                    // main bars. Any answer but OK keeps the window open.
                    XYZ prj = xyz.CrossPoint(new XYZ(0, 0, 10), new XYZ(0, 0, 0), new XYZ(x, y, 0));
                    if (!Math.Round(prj.GetLength(), 6).IsZero())
                    {
                        MessageBoxResult ret = Common.Custom.MessageBox.ShowOKCancelWindow("钢筋线方向与柱子主筋不垂直，是否需要继续绘制？");
                        if (ret != MessageBoxResult.OK)
                            return;
                    }
                    if (!CheckLineAngleV2("X", TbX.Text))
                        return;
                    if (!CheckLineAngleV2("Y", TbY.Text))
                        return;
                }
                catch (System.Exception)
                {
                    // Any parse or geometry exception shows an input error and keeps the window
                    // open.
                    Common.Custom.MessageBox.ShowOKWindow("输入有误!请重新输入.");
                    return;
                }
                // This path leaves ApplyAllFloor as it was.
                this.Result = MyDialogResult.OK;
            }
            else
            {
                if (!CheckLineAngleV2("X", TbX.Text))
                    return;
                if (!CheckLineAngleV2("Y", TbY.Text))
                    return;
                else
                {
                    MyDialogResult myDialogResult = new MyDialogResult();
                    // The prompt asks whether to change the current floor's drawing direction. Yes
                    // applies it to this floor only, To applies it to all floors, and any other
                    // answer keeps the window open.
                    myDialogResult = Common.Custom.MessageBox.ShowYesNoCancelWindow($"请确认是否更改当前楼层绘制方向为 X:{TbX.Text},Y:{TbY.Text}?", "设置钢筋绘制方向");
                    if (myDialogResult == MyDialogResult.Yes)
                    {
                        ApplyAllFloor = false;
                        this.Result = MyDialogResult.OK;

                    }
                    else if (myDialogResult == MyDialogResult.To)
                    {
                        ApplyAllFloor = true;
                        this.Result = MyDialogResult.OK;

                    }
                    else
                    {
                        ApplyAllFloor = false;
                        return;
                    }
                }

            }
            this.Close();
        }

        /// <summary>
        /// True when the axis's text is a number; else says which axis is wrong.
        /// </summary>
        private bool CheckLineAngleV2(string axis, string text)
        {
            if (double.TryParse(text, out _))
            {
                return true;
            }
            Common.Custom.MessageBox.ShowOKWindow($"{axis}方向输入有误!请重新输入.");
            return false;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

}
