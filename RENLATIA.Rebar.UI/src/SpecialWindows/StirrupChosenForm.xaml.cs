/*
 * Lets the user choose stirrup images for the B and H sides of an XcColumnStirrup and writes the
 * choice back into that object. The constructor fills both image lists from every file in one
 * folder, records in ImgInfor which file names match the current limb counts, then builds the
 * limb-count combos. Selecting an image shows it on the canvas and sets ChosenImg.AssetId, and
 * combo changes store the chosen index. Confirm derives BForm, HForm and Suit and hands the object
 * to the callback. Cancel closes without the callback, though edits made while selecting are
 * already on the object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Command.Rebar;
using static RENLATIA.Rebar.UI.MainWindow;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// StirrupChosenForm.xaml 的交互逻辑
    /// </summary>
    public partial class StirrupChosenForm : Window
    {
        private XcColumnStirrup _stirrupSetting;
        private List<string> _limbCountItemsSources;
        private DirectoryInfo _imageFolderDirectory;
        private ModifyStirrupSettingDelegate _callback;

        public StirrupChosenForm()
        {
            InitializeComponent();
        }

        public StirrupChosenForm(XcColumnStirrup stirrupSetting, string imageFolder, ModifyStirrupSettingDelegate callback)
        {
            this._callback = callback;
            this._stirrupSetting = stirrupSetting;
            InitializeComponent();
            this._imageFolderDirectory = new System.IO.DirectoryInfo(imageFolder);
            // InitImageListBox must run first, because GetSuitImageToBH scans the H list's items.
            InitImageListBox();
            GetSuitImageToBH(stirrupSetting.BLimbCount.ToString(), stirrupSetting.HLimbCount.ToString());
            InitComboBox();
        }

        /// <summary>
        /// A limb count like "4*" gives two options, "4*" then "4". Index 0 is the starred form,
        /// and the selected index is stored as HSelect or BSelect. The last character is dropped
        /// and the rest must parse as an unsigned 16-bit number. A count without '*' is the one
        /// option.
        /// </summary>
        private void InitComboBox()
        {
            string hLimbCount = _stirrupSetting.HLimbCount.ToString(), bLimbCount = _stirrupSetting.BLimbCount.ToString();
            List<string> limbCount = new List<string>(); ;
            if (hLimbCount.IndexOf("*") != -1)
            {
                string a = hLimbCount.Substring(0, hLimbCount.Length - 1);
                limbCount.Add(hLimbCount);
                limbCount.Add($"{Convert.ToUInt16(a)}");
            }
            else limbCount.Add(hLimbCount);
            this.HlimbCountComboBox.ItemsSource = limbCount;
            this.HlimbCountComboBox.SelectedIndex = 0;

            this._limbCountItemsSources = new List<string>();
            limbCount = new List<string>();
            if (bLimbCount.IndexOf("*") != -1)
            {
                string a = bLimbCount.Substring(0, bLimbCount.Length - 1);
                limbCount.Add(bLimbCount);
                limbCount.Add($"{Convert.ToUInt16(a)}");
            }
            else limbCount.Add(bLimbCount);
            // The B options are stored in a field in the order they were built, with the starred
            // form first.
            this._limbCountItemsSources.Add(limbCount[0]);
            limbCount.RemoveAt(0);
            this._limbCountItemsSources.AddRange(limbCount);
            this.BlimbCountComboBox.ItemsSource = this._limbCountItemsSources;
            this.BlimbCountComboBox.SelectedIndex = 0;
        }

        private void InitImageListBox()
        {
            // GetFiles with no pattern lists every file in the folder, not only .png files. Each
            // list gets its own array.
            this.HImageListBox.ItemsSource = this._imageFolderDirectory.GetFiles();
            this.BImageListBox.ItemsSource = this._imageFolderDirectory.GetFiles();
        }

        /// <summary>
        /// 根据b、h筋的数量获取到internal类的choseImg集合
        /// </summary>
        /// <param name="bCount"></param>
        /// <param name="hCount"></param>
        private void GetSuitImageToBH(string bCount, string hCount)
        {
            //在XcColumnStirrup类中新增一个imginfor集合，存储符合的b\h筋图片名称信息
            _stirrupSetting.ImgInfor.Clear();
            // A file matches when its text contains both counts as substrings, so a count of 4
            // also matches a name containing 14. Matches are stored with ".png" removed.
            foreach (var item in this.HImageListBox.Items)
            {
                string imgInfo = item.ToString();
                if (imgInfo.IndexOf(hCount) != -1)
                    if (imgInfo.IndexOf(bCount) != -1)
                    {
                        _stirrupSetting.ImgInfor.Add(imgInfo.Replace(".png", ""));
                    }
            }
            // When nothing matches, a message box says no matching image was found, and
            // construction continues.
            if (_stirrupSetting.ImgInfor.Count() == 0)
            {
                MessageBox.Show("未找到符合条件的图片");
            }
        }

        private void HImageListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.HImageListBox.SelectedIndex != -1)
            {


                var filePath = this.HImageListBox.SelectedItem as FileInfo;
                BitmapImage picture = new BitmapImage(new Uri(filePath.FullName, UriKind.Absolute));
                //重新初始化assets标签值
                this._stirrupSetting.ChosenImg.AssetId = "";
                // AssetId is cleared, then set to the last ImgInfor entry found in the selected
                // item's text. With several matches the later one wins, and with none it stays
                // empty.
                foreach (var item in this._stirrupSetting.ImgInfor)
                {
                    if (this.HImageListBox.SelectedItem.ToString().IndexOf(item) != -1)
                    {
                        this._stirrupSetting.ChosenImg.AssetId = item;
                    }
                }
                ImageBrush imageBrush = new ImageBrush();
                imageBrush.ImageSource = picture;
                // Both lists draw onto the same canvas and share AssetId, so whichever list
                // changed last decides both.
                this.canvasImage.Background = imageBrush;
            }
        }

        private void BImageListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.BImageListBox.SelectedIndex != -1)
            {
                var filePath = this.BImageListBox.SelectedItem as FileInfo;
                BitmapImage picture = new BitmapImage(new Uri(filePath.FullName, UriKind.Absolute));
                this._stirrupSetting.ChosenImg.AssetId = "";
                foreach (var item in this._stirrupSetting.ImgInfor)
                {
                    if (this.BImageListBox.SelectedItem.ToString().IndexOf(item) != -1)
                    {
                        this._stirrupSetting.ChosenImg.AssetId = item;
                    }
                }
                ImageBrush imageBrush = new ImageBrush();
                imageBrush.ImageSource = picture;
                this.canvasImage.Background = imageBrush;
            }
        }

        private void BlimbCountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.BlimbCountComboBox.SelectedItem != null)
            {

                // The index refers to the option list built in InitComboBox, where 0 is the
                // starred form. With no selection, 0 is stored.
                _stirrupSetting.BSelect = this.BlimbCountComboBox.SelectedIndex;
            }
            else
            {
                _stirrupSetting.BSelect = 0;
            }
        }

        private void HlimbCountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.HlimbCountComboBox.SelectedItem != null)
            {
                _stirrupSetting.HSelect = this.HlimbCountComboBox.SelectedIndex;
            }
            else
            {
                _stirrupSetting.HSelect = 0;
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // The stirrup counts as suited only when both lists have a selection. Otherwise Suit
            // is false and AssetId is cleared.
            if (this.BImageListBox.SelectedItem is FileInfo && this.HImageListBox.SelectedItem is FileInfo)
            {
                this._stirrupSetting.Suit = true;
                //获取选中的图片的信息
                GetSuitBH(((this.BImageListBox.SelectedItem as FileInfo).Name).Replace(".png", ""),
                    ((this.HImageListBox.SelectedItem as FileInfo).Name).Replace(".png", ""));
                // Falls back to the B file name when neither selection matched an ImgInfor entry.
                if (_stirrupSetting.ChosenImg.AssetId == "")
                    _stirrupSetting.ChosenImg.AssetId = ((this.BImageListBox.SelectedItem as FileInfo).Name).Replace(".png", "");
            }
            else
            {
                this._stirrupSetting.Suit = false;
                _stirrupSetting.ChosenImg.AssetId = "";
            }
            // The callback runs on both paths, so the caller receives the object on every confirm.
            this._callback?.Invoke(_stirrupSetting);
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing here skips the callback, but ImgInfor, AssetId and the selected indices were
            // already written to the setting while the user made selections.
            this.Close();
        }

        private void GetSuitBH(string BImage, string HImage)
        {
            string bName;
            string hName;
            int bIndex = BImage.IndexOf("mm");
            int hIndex = HImage.IndexOf("mm");
            // Keeps each name up to and including the first "mm", so "200mm_x" gives "200mm". With
            // no "mm", IndexOf returns -1 and only the first character is kept.
            bName = BImage.Substring(0, bIndex + 2);
            hName = HImage.Substring(0, hIndex + 2);
            _stirrupSetting.BForm = bName;
            _stirrupSetting.HForm = hName;
        }
    }
}
