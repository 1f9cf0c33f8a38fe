/*
 * Dialog for choosing a column stirrup as two pictures, one for the B side and one for the H side.
 * Init looks for a start image in the 单筋 subfolder of the given path. When it finds one, it fills
 * each picture list with two fixed images and creates the XcColumnStirrup that the handlers write
 * into; otherwise it only shows a message. Changing a limb count rebuilds the lists from files
 * whose names contain that count. Picking a picture stores its path, draws it on the canvas and
 * can refill the other list. Confirm needs both lists selected and then hands the object out
 * through result.
 */
using System;
using RENLATIA.Rebar.UI.Model;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using XceedControls = Xceed.Wpf.Toolkit;
using RENLATIA.Rebar.UI.Utils;
using Arthas.Controls.Metro;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// 选择箍筋对话框
    /// </summary>
    public partial class FormSelectColumnStirrup : MetroWindow
    {
        /// <summary>
        /// Created only in Init's success branch. The handlers read and write it, and
        /// btnConfirm_Click hands it out as result.
        /// </summary>
        private XcColumnStirrup xcColumnStirrup;
        /// <summary>
        /// Set only by btnConfirm_Click once both pictures are chosen; it stays null after a
        /// cancel.
        /// </summary>
        public XcColumnStirrup result;
        private string imagePath;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormSelectColumnStirrup()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// 使用折断纵筋数，从命令传入
        /// </summary>
        /// <param name="s"></param>
        /// <param name="imagePath"></param>
        public FormSelectColumnStirrup(XcColumnStirrup s, string imagePath)
        {
            InitializeComponent();
            // Must be set before Init runs, because Init appends the 单筋 folder to it.
            this.imagePath = imagePath;
            Init();
            // Setting the combo values can fire their SelectionChanged handlers, which may rebuild
            // the picture lists before the two image selections below are applied.
            BlimbCountComboBox.SelectedValue = s.BLimbCount;
            HlimbCountComboBox.SelectedValue = s.HLimbCount;
            this.BImageListBox.SelectedItem = s.BImageSource;
            this.HImageListBox.SelectedItem = s.HImageSource;
        }
        /// <summary>
        /// 当前类型为基础，相关值边，允许的组合的值就固定，在这些值数量足够的情况下，返回图片（可选套数）
        /// 基础图片文件命名
        /// KZGJ_C{0}_{1}.png
        /// C:第C种情况，0：需要净宽，1：需要能装下的数量
        /// </summary>
        private void Init()
        {
            //先查询方案中是否用箍筋为否（零星），是选零星，否，判断对应x,y,对应基础包使用的组合是否在第一份
            string fileName = string.Format("KZGJ_C{0}_{1}.png", 0, 0);

            // From here imagePath points at the 单筋 folder, and GetSuitImageToBH later scans that
            // folder for matching files.
            if (imagePath != null)
                imagePath = Path.Combine(imagePath, "单筋");
            // Only the presence of KZGJ_C0_0.png is tested; that picture itself is never shown.
            if (imagePath != null && File.Exists(Path.Combine(imagePath, fileName)))
            {
                BitmapImage bitmapImg = new BitmapImage();

                //步骤3: 根据X和Y去获取文件夹下的所有x,y的单筋图片，加载（外接jpg，自编Image，上余下轴的绘制）到图片框
                //获取B边data grid的数据源
                //imagePath\单筋，里面是B_1.png,b_2.png,h_1.png,h_2.png
                ListBoxItem B_1 = new ListBoxItem();
                // The first choice is fixed at B_1 and B_2 for the B side and H_1 and H_2 for the
                // H side; only the Uri is set on each BitmapImage.
                ListBoxItem B_2 = new ListBoxItem();
                bitmapImg = new BitmapImage();
                string string1 = Path.Combine(imagePath, $"B_1.png");
                string string2 = Path.Combine(imagePath, $"B_2.png");
                bitmapImg.UriSource = new Uri(string1);//转
                B_1.Content = bitmapImg;
                bitmapImg = new BitmapImage();
                bitmapImg.UriSource = new Uri(string2);//转
                B_2.Content = bitmapImg;

                BImageListBox.Items.Add(B_1);
                BImageListBox.Items.Add(B_2);

                ListBoxItem H_1 = new ListBoxItem();
                ListBoxItem H_2 = new ListBoxItem();
                bitmapImg = new BitmapImage();
                string string3 = Path.Combine(imagePath, $"H_1.png");
                string string4 = Path.Combine(imagePath, $"H_2.png");
                bitmapImg.UriSource = new Uri(string3);//转
                H_1.Content = bitmapImg;
                bitmapImg = new BitmapImage();
                bitmapImg.UriSource = new Uri(string4);//转
                H_2.Content = bitmapImg;
                HImageListBox.Items.Add(H_1);
                HImageListBox.Items.Add(H_2);

                // The limb-count handlers check this object for null, so they do nothing when the
                // start image was missing.
                xcColumnStirrup = new XcColumnStirrup();
            }
            else
                MetroMessageBox.Show(this, "当前类型箍筋不存在", "无响应");
        }


        /// <summary>
        /// B折筋数值改变，重组H边生成图片
        /// </summary>
        private void GetSuitImageToBH(string bCount, string hCount)
        {
            // Each list whose count is given is cleared even when IsInit is false, and then stays empty.
            if (bCount != null)
                BImageListBox.Items.Clear();
            //取得新的B边可能的状态
            if (bCount != null && xcColumnStirrup.IsInit)
            {
                // Matches names that contain "B_2.<count>." anywhere. For a count of 3 the text is
                // "B_2.3.", so "B_2.3.4.png" qualifies and "B_2.13.png" does not.
                string value = $"2.{bCount}.";
                var images = new DirectoryInfo(imagePath).GetFiles().Where(f=>f.Name.Contains("B_" + value));
                foreach (var item in images)
                {
                    ListBoxItem b1 = new ListBoxItem();
                    BitmapImage bitmapImg = new BitmapImage();
                    bitmapImg.UriSource = new Uri(item.FullName);//转
                    b1.Content = bitmapImg;
                    BImageListBox.Items.Add(b1);
                }
            }
            if (hCount != null)
                HImageListBox.Items.Clear();
            //取得新的H边可能的状态

            if (hCount != null && xcColumnStirrup.IsInit)
            {
               
                // Same scheme for the H side with the fixed "1." part; a count of 4 matches names
                // containing "H_1.4.".
                string value = $"1.{hCount}.";
                var images = new DirectoryInfo(imagePath).GetFiles().Where(f => f.Name.Contains("H_" + value));
                foreach (var item in images)
                {
                    ListBoxItem b1 = new ListBoxItem();
                    BitmapImage bitmapImg = new BitmapImage();
                    bitmapImg.UriSource = new Uri(item.FullName);//转
                    b1.Content = bitmapImg;
                    HImageListBox.Items.Add(b1);
                }
            }
        }
        /// <summary>
        /// B跨筋数数值改变响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BlimbCountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sender1 = sender as ComboBox;
            // Ignores changes while the combo has no value or before Init has created the stirrup
            // object.
            if (sender1.SelectedValue == null || xcColumnStirrup == null)
                return;
            xcColumnStirrup.BLimbCount = Convert.ToInt32(sender1.SelectedValue);
            // Both counts are passed, so both lists are cleared and rebuilt, and any picture
            // selection is dropped.
            GetSuitImageToBH(xcColumnStirrup.BLimbCount.ToString(), xcColumnStirrup.HLimbCount.ToString());
        }
        /// <summary>
        /// H改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HlimbCountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sender1 = sender as ComboBox;
            if (sender1.SelectedValue == null || xcColumnStirrup == null)
                return;
            // The B count stored earlier is reused, so both lists are rebuilt here as well.
            xcColumnStirrup.HLimbCount = Convert.ToInt32(sender1.SelectedValue);
            GetSuitImageToBH(xcColumnStirrup.BLimbCount.ToString(), xcColumnStirrup.HLimbCount.ToString());

        }

        private void BImageListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The canvas holds only the picture chosen last, from either list.
            while (canvasImage.Children.Count > 0)
            {
                canvasImage.Children.RemoveAt(0);
            }
            ListBox sender1 = sender as ListBox;
            // Clearing a list in GetSuitImageToBH comes through here with no selection; the
            // handler empties the canvas and stops.
            if (sender1.SelectedItem == null)
                return;

            // LocalPath is the file's own path, unescaped, so BImageSource holds it as on disk.
            string imageSource = (((ListBoxItem)sender1.SelectedItem).Content as BitmapImage).UriSource.LocalPath;
            xcColumnStirrup.BImageSource = imageSource;
            string fileName = Path.GetFileName(xcColumnStirrup.BImageSource);
            // A name with at least three dot-separated parts refills the H list while it has no
            // selection. For example, "B_2.3.4.png" gives "4" as the H count.
            string[] items = fileName.Split('.');
            //获取H的所有可能
            if (items.Length > 2 && HImageListBox.SelectedItem == null)
                GetSuitBH(null, items[2]);
            Image img = new Image();
            img.Source = new BitmapImage(new Uri(imageSource));
            canvasImage.Children.Add(img);
        }

        private void HImageListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            while (canvasImage.Children.Count > 0)
            {
                canvasImage.Children.RemoveAt(0);
            }
            ListBox sender1 = sender as ListBox;
            if (sender1.SelectedItem == null)
                return;

            // Mirrors the B handler, but the second dot part feeds the B list: "H_1.4.png" splits
            // into three parts and gives "4".
            string imageSource = (((ListBoxItem)sender1.SelectedItem).Content as BitmapImage).UriSource.LocalPath;
            xcColumnStirrup.HImageSource = imageSource;
            string fileName = Path.GetFileName(xcColumnStirrup.HImageSource);
            string[] items = fileName.Split('.');
            // The B list is refilled only while it has no selection, so an existing B choice is
            // kept.
            if (items.Length > 2 && BImageListBox.SelectedItem == null)
                GetSuitBH(items[1], null);
            Image img = new Image();
            img.Source = new BitmapImage(new Uri(imageSource));
            canvasImage.Children.Add(img);
        }
        /// <summary>
        /// 取得适合当前图片的H值，过滤筋的数量
        /// </summary>
        /// <param name="BImage"></param>
        /// <param name="HImage"></param>
        private void GetSuitBH(string BImage, string HImage)
        {
            // Passes straight through. The picture handlers always give one null argument, so they
            // rebuild just one list.
            GetSuitImageToBH(BImage, HImage);
        }

        /// <summary>
        /// Confirm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Without both an H and a B selection the click does nothing.
            if (this.BImageListBox.SelectedItem == null || this.HImageListBox.SelectedItem == null)
            {
                return;
            }
            // Both lists have a selection here, so the two handler calls rewrite the picture paths
            // from the current choices without refilling either list.
            DialogResult = true;
            HImageListBox_SelectionChanged(HImageListBox, null);
            BImageListBox_SelectionChanged(BImageListBox, null);
            this.result = xcColumnStirrup;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // result is left null.
            DialogResult = false;
        }
    }
}
