/*
 * Shows and edits a BeamUpSortModel in place. Its list of setting rows feeds a data grid, two
 * radio buttons set the sort type, a text box holds the spacing string, and an example image is
 * chosen by beam type once the window loads. Adding and deleting rows act on the list directly and
 * refresh the grid by hand. OK commits the grid edit, normalises the spacing text, asks the model
 * to rebuild its order string and flags it as set. Cancel only closes, so grid and sort-type edits
 * already written to the model stay.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.FenleVio;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// BeamUpOrder.xaml 的交互逻辑
    /// </summary>
    public partial class BeamUpOrder : Window
    {
        private BeamUpSortModel beamUpSortModel;
        private List<BeamUpSortSetting> beamUpSortSettingList;

        public BeamUpOrder(BeamUpSortModel _beamUpSortModel)
        {
            this.beamUpSortModel = _beamUpSortModel;
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // With a null model the window stays empty, and Loaded is never hooked, so no image is
            // shown.
            if (this.beamUpSortModel == null)
            {
                return;
            }
            // Sorts each row's cutting settings by SectionOrder in place, so the model itself is
            // reordered, not just the view.
            beamUpSortModel.BeamUpSortSettingList.ForEach(b => b.UpSortCutingSettings.Sort((s1, s2) => s1.SectionOrder.CompareTo(s2.SectionOrder)));
            this.logRebarsDataGrid.ItemsSource = this.beamUpSortModel.BeamUpSortSettingList;
            // When the row count is at or above the cap, the grid takes a fixed height 20 below
            // its maximum.
            if (beamUpSortModel.BeamUpSortSettingList.Count >= beamUpSortModel.MaxlogRebarNum)
                logRebarsDataGrid.Height = logRebarsDataGrid.MaxHeight - 20;
            // Setting IsChecked raises the matching Checked handler, which writes the same
            // BeamSortType back. Any value other than 1 or 2 leaves both buttons unchecked.
            if (this.beamUpSortModel.BeamSortType == 1)
                this.allRebarInBeam.IsChecked = true;
            if (this.beamUpSortModel.BeamSortType == 2)
                this.verticalRabarSort.IsChecked = true;
            this.beamLogSpace.Text = this.beamUpSortModel.BeamLogSpace.ToString();
            Loaded += Window_Loaded;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // BeamType 1, 2 and 3 select the single-span, three-span and multi-span example images
            // under the application's image folder. Any other value leaves the image empty.
            if (this.beamUpSortModel.BeamType == 1)
            {
                this.image.Source = new BitmapImage(new System.Uri(System.AppDomain.CurrentDomain.BaseDirectory + @"image\单跨范例.png"));
            }
            if (this.beamUpSortModel.BeamType == 2)
            {
                this.image.Source = new BitmapImage(new System.Uri(System.AppDomain.CurrentDomain.BaseDirectory + @"image\三跨范例.png"));
            }
            if (this.beamUpSortModel.BeamType == 3)
            {
                this.image.Source = new BitmapImage(new System.Uri(System.AppDomain.CurrentDomain.BaseDirectory + @"image\多跨范例.png"));
            }
        }

        private void allRebarInBeam_Checked(object sender, RoutedEventArgs e)
        {
            this.beamUpSortModel.BeamSortType = 1;
        }

        private void verticalRabarSort_Checked(object sender, RoutedEventArgs e)
        {
            this.beamUpSortModel.BeamSortType = 2;
        }

        private void addRow_Click(object sender, RoutedEventArgs e)
        {
            // The number of rows is capped at MaxlogRebarNum.
            if (this.beamUpSortModel.BeamUpSortSettingList.Count >= this.beamUpSortModel.MaxlogRebarNum)
            {
                return;
            }
            var lastSetting = this.beamUpSortModel.BeamUpSortSettingList.LastOrDefault();
            // The second test always finds at least lastSetting itself, so a row is added only
            // when the list is not empty. The new row repeats the last LogRebarNumber and gets
            // four cutting settings with SectionPosition 1 to 4.
            if (lastSetting != null && this.beamUpSortModel.BeamUpSortSettingList.FirstOrDefault(a => a.LogRebarNumber == lastSetting.LogRebarNumber) != null)
            {
                this.beamUpSortModel.BeamUpSortSettingList.Add(new BeamUpSortSetting()
                {
                    LogRebarNumber = lastSetting.LogRebarNumber,
                    UpSortCutingSettings = new List<UpSortCutingSetting>()
                    {
                        new UpSortCutingSetting(){SectionPosition = 1},
                        new UpSortCutingSetting(){SectionPosition = 2},
                        new UpSortCutingSetting(){SectionPosition = 3},
                        new UpSortCutingSetting(){SectionPosition = 4},
                    }
                });
                // The source is a plain List, so the grid has to be told to refresh.
                this.logRebarsDataGrid.Items.Refresh();
            }
        }

        private void deleteRow_Click(object sender, RoutedEventArgs e)
        {
            var lastSetting = this.beamUpSortModel.BeamUpSortSettingList.LastOrDefault();
            if (lastSetting != null && this.beamUpSortModel.BeamUpSortSettingList.FirstOrDefault(a => a.LogRebarNumber == lastSetting.LogRebarNumber) != null)
            {
                // The last row is removed only while more than one row remains, so the list never
                // becomes empty.
                if (this.beamUpSortModel.BeamUpSortSettingList.Count > 1)
                    this.beamUpSortModel.BeamUpSortSettingList.Remove(lastSetting);
                this.logRebarsDataGrid.Items.Refresh();
            }
        }

        private void cancell_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Commits any open row edit so that values typed in the grid reach the model before it
            // is read.
            this.logRebarsDataGrid.CommitEdit(DataGridEditingUnit.Row,true);
            this.beamLogSpace.Text = beamLogSpace.Text.Replace(" ","");
            // Full-width commas, full-width semicolons and ASCII semicolons all become commas. For
            // example, "3； 2，4" becomes "3,2,4" once the spaces are stripped.
            this.beamLogSpace.Text = this.beamLogSpace.Text.Replace("，", ",").Replace("；", ",").Replace(";",",");
            this.beamUpSortModel.BeamLogSpace = this.beamLogSpace.Text;
            this.beamUpSortModel.GetUpBeamOrderString();
            this.beamUpSortModel.IsSetTure = true;
            this.Close();
        }
    }
}
