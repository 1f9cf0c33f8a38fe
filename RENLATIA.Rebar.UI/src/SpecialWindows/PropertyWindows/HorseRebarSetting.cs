/*
 * Dialog for choosing one of three 马凳筋 layouts (I, II, III); selecting a list item shows only that
 * layout's canvas. On OK it checks the selected layout's text fields and writes the layout number
 * into the caller's TextBox. It then saves a record of the matching HorseSettings type through
 * ElemBLL, passing the element ID as the key, and stores that record on horesType. The caller
 * reads the result from horesType and from the TextBox after the dialog returns true.
 */
using Arthas.Controls.Metro;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Collections;
using namespaceFormulaParser;
using RENLATIA.Common;
using System.Runtime.InteropServices;
using RENLATIA.Rebar.UI.ElemData.Bll;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;

namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    public partial class HorseRebarSetting : MetroWindow
    {
        /// <summary>
        /// 马凳筋设置类型
        /// </summary>
        public HorseSettings.HorseSettingType horesType;

        /// <summary>
        /// Receives "1", "2" or "3" for the layout confirmed on OK.
        /// </summary>
        private TextBox textBox;
        private int elemID;
        /// <summary>
        /// Passed unchanged as the table argument to every UpdateOrInsertSpecialParam call.
        /// </summary>
        private string dbTableName;
        public bool IsValidationValue;

        public HorseRebarSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// horseSettingType is copied into horesType. If btn_OK later has to create a new instance,
        /// the caller can reach it only through this field.
        /// </summary>
        public HorseRebarSetting(TextBox _textBox, int _elemID, ref HorseSettings.HorseSettingType horseSettingType, string _dbTableName)
        {
            InitializeComponent();
            this.textBox = _textBox;
            this.elemID = _elemID;
            this.horesType = horseSettingType;
            dbTableName = _dbTableName;
        }


        /// <summary>
        /// Shows the canvas of the selected layout and collapses the other two. If none of the
        /// three items is selected, visibility is left as it was.
        /// </summary>
        private void ListBoxItem_Selected(object sender, RoutedEventArgs e)
        {
            if (this.IItem.IsSelected)
            {
                canvasI.Visibility = Visibility.Visible;
                canvasII.Visibility = Visibility.Collapsed;
                canvasIII.Visibility = Visibility.Collapsed;
            }

            if (this.IIItem.IsSelected)
            {
                canvasII.Visibility = Visibility.Visible;
                canvasI.Visibility = Visibility.Collapsed;
                canvasIII.Visibility = Visibility.Collapsed;
            }
            if (this.IIIItem.IsSelected)
            {
                canvasIII.Visibility = Visibility.Visible;
                canvasI.Visibility = Visibility.Collapsed;
                canvasII.Visibility = Visibility.Collapsed;
            }
        }

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);//必须添加，用于释放内存。
        /// <summary>
        /// 用GDI+将位图转换为Bitmapsource
        /// </summary>
        /// <param name="bitmap">位图资源</param>
        /// <returns>可用于WPF image控件的图像源</returns>
        private BitmapSource BitmapToBitmapSource(System.Drawing.Bitmap bitmap)
        {

            System.Drawing.Bitmap myBitmap;
            myBitmap = bitmap;
            IntPtr ip = myBitmap.GetHbitmap();//从GDI+ Bitmap创建GDI位图对象
            BitmapSource bitmapSource = null;
            // Int32Rect.Empty makes the conversion take the whole bitmap.
            bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty, null);

        


            //System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap并没有释放掉GDI位图对象，所以需要在末尾调用gdi32.dll的DeleteObject方法进行释放，否则将会造成内存泄漏。
            DeleteObject(ip);
            return bitmapSource;
        }
        


        /// <summary>
        /// Creates horesType if it is null, then handles the selected layout. The first empty
        /// required field shows a message and returns without closing or saving. If no layout is
        /// selected, nothing is saved and the dialog still closes with true.
        /// </summary>
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            if (horesType == null)
            {
                horesType = new HorseSettings.HorseSettingType();
            }

            if (IItem.IsSelected)
            {
                if (Itex_Top.Text == string.Empty)
                {
                    XCMessageBox.Show("上弯横筋不能为空！");
                    return;
                }
                if (Itex_Side.Text == string.Empty)
                {
                    XCMessageBox.Show("侧边横筋不能为空！");
                    return;
                }
                if (Itex_bottom.Text == string.Empty)
                {
                    XCMessageBox.Show("下弯横筋不能为空！");
                    return;
                }

                textBox.Text = "1";

                //保存马凳筋信息至数据库
                HorseSettings horession = new HorseSettings();
                horession.ElemID = elemID;

                horession.TopMessage = this.Itex_Message.Text;
                horession.TopString = this.Itex_Top.Text;
                horession.SideString = this.Itex_Side.Text;
                horession.bottomString = this.Itex_bottom.Text;
                //保存至数据库
                ElemBLL worker = new ElemBLL();

                // Passes the element ID as the key argument together with the record.
                worker.UpdateOrInsertSpecialParam<HorseSettings>(dbTableName, horession, horession.ElemID);

                // Only the property for the chosen layout is set; HoreseIIs and HoreseIIIs keep
                // whatever horesType already held.
                horesType.Horeses = horession;
            }
            if (IIItem.IsSelected)
            {
                // The remark is checked first, so an empty remark is reported before any empty bar
                // field.
                if (this.IItex_Message.Text == string.Empty)
                {
                    XCMessageBox.Show("备注信息不能为空！");
                    return;
                }
                if (IItex_Top.Text == string.Empty)
                {
                    XCMessageBox.Show("上弯横筋不能为空！");
                    return;
                }
                if (IItex_Side.Text == string.Empty)
                {
                    XCMessageBox.Show("侧边横筋不能为空！");
                    return;
                }
                if (IItex_bottom.Text == string.Empty)
                {
                    XCMessageBox.Show("下弯横筋不能为空！");
                    return;
                }
                textBox.Text = "2";

                //保存马凳筋信息至数据库
                HorseSettingsII horession = new HorseSettingsII();
                horession.ElemID = elemID;

                horession.TopMessage = IItex_Message.Text;
                horession.TopString = this.IItex_Top.Text;
                horession.SideString = this.IItex_Side.Text;
                horession.bottomString = this.IItex_bottom.Text;
                //保存至数据库
                ElemBLL worker = new ElemBLL();

                worker.UpdateOrInsertSpecialParam<HorseSettingsII>(dbTableName, horession, horession.ElemID);

                horesType.HoreseIIs = horession;
            }
            if (IIIItem.IsSelected)
            {
                if (IIItex_Message.Text == string.Empty)
                {
                    XCMessageBox.Show("备注信息不能为空！");
                    return;
                }
                if (IIItex_Top.Text == string.Empty)
                {
                    XCMessageBox.Show("上弯横筋不能为空！");
                    return;
                }
                if (IIItex_Side.Text == string.Empty)
                {
                    XCMessageBox.Show("侧边横筋不能为空！");
                    return;
                }
                if (IIItex_bottom.Text == string.Empty)
                {
                    XCMessageBox.Show("下弯横筋不能为空！");
                    return;
                }
                textBox.Text = "3";
                //保存马凳筋信息至数据库
                HorseSettingsIII horession = new HorseSettingsIII();
                horession.ElemID = elemID;

                horession.TopMessage = IIItex_Message.Text;
                horession.TopString = this.IIItex_Top.Text;
                horession.SideString = this.IIItex_Side.Text;
                horession.bottomString = this.IIItex_bottom.Text;
                //保存至数据库
                ElemBLL worker = new ElemBLL();

                worker.UpdateOrInsertSpecialParam<HorseSettingsIII>(dbTableName, horession, horession.ElemID);

                horesType.HoreseIIIs = horession;
            }

            this.DialogResult = true;
        }

        /// <summary>
        /// Closes with false and saves nothing; the TextBox and horesType stay unchanged.
        /// </summary>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private bool IsValidValue()
        {
            #region 获取输入框的值
            string top, bottom, Site, fatten;
            if (IItem.IsSelected)
            {
                top = this.Itex_Top.Text;
                bottom = this.Itex_bottom.Text;
                Site = this.Itex_Side.Text;
                Hashtable hs = new Hashtable()
                {
                    {"上弯钩横筋",top },
                    {"下弯钩横筋",bottom },
                    {"侧边横筋",Site },

                };
                if (IItemTool.HorseReGexAll(hs) == true)
                    return true;
                else
                    return false;
            }
            if (IIItem.IsSelected)
            {
                top = this.IItex_Top.Text;
                bottom = this.IItex_bottom.Text;
                Site = this.IItex_Side.Text;
                Hashtable hs = new Hashtable()
                {
                    {"上弯钩横筋",top },
                    {"下弯钩横筋",bottom },
                    {"侧边横筋",Site },

                };
                if (IItemTool.HorseReGexAll(hs) == true)
                    return true;
                else
                    return false;
            }
            if (IIIItem.IsSelected)
            {
                top = this.IIItex_Top.Text;
                bottom = this.IIItex_bottom.Text;
                Site = this.IIItex_Side.Text;
                Hashtable hs = new Hashtable()
                {
                    {"上弯钩横筋",top },
                    {"下弯钩横筋",bottom },
                    {"侧边横筋",Site },

                };
                if (IItemTool.HorseReGexAll(hs) == true)
                    return true;
                else
                    return false;
            }

            return false;

            #endregion
        }
    }
}
