/*
 * Shows a dialog that collects the length, height and offset of a ring beam, its bar choices and
 * its concrete class. btnSure_Click checks each number through blnValidation, then requires all
 * four combo box texts to be non-blank. Only then does it set IsTrue and close; cancel closes with
 * IsTrue false.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENLATIA.Rebar.UI.Revit;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView {
    /// <summary>
    /// FrmCreateRingBeam.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCreateRingBeam : MetroWindow {
        /// <summary>
        /// beamLong, beamHeigth and beamOffset are assigned only after blnValidation accepts them,
        /// so a stored value is always greater than 0.
        /// </summary>
        public double beamLong;

        public double beamHeigth;

        public double beamOffset;

        public string DownBars { get; set; }
        public string Hooping { get; set; }
        public string TopBars { get; set; }
        public string ConcreteClass { get; set; }

        /// <summary>
        /// Set to true only when every check in btnSure_Click passes; BtnCancel_Click sets it to
        /// false. Both paths close the window.
        /// </summary>
        public bool IsTrue { get; set; }

        public int beamNumber;

        private Document _doc;

        public FrmCreateRingBeam(Document doc) {
            this._doc = doc;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            AddCbbItems(_doc);
        }


        /// <summary>
        /// Lists the bar types that pass Tools.Judge_RebarBarType into a local list, the same way
        /// the other lintel dialogs do.
        /// </summary>
        public void AddCbbItems(Document doc) {
            var gIdid = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar)).ToElementIds();

            var collector = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>();
            List<string> list = new List<string>();
            foreach (RebarBarType _temp in collector) {
                if (Tools.Judge_RebarBarType(doc, gIdid, _temp) == false) {
                    continue;
                } else {
                    list.Add(_temp.Name);

                }

            }
        }

        /// <summary>
        /// Checks length, height and offset in that order. The first failure returns and leaves the
        /// window open, with the values accepted before it already stored.
        /// </summary>
        private void btnSure_Click(object sender, RoutedEventArgs e) {
            if (blnValidation(textLong.Text, out double beamLongResult)) {
                beamLong = beamLongResult;
            } else {
                return;
            }

            if (blnValidation(textHeight.Text, out double beamHeigthResult)) {
                beamHeigth = beamHeigthResult;
            } else {
                return;
            }
            if (blnValidation(textOffset.Text, out double beamffsetResult)) {
                beamOffset = beamffsetResult;
            } else {
                return;
            }

            
            DownBars = cbbDownbar.Text;
            Hooping = cbbHooping.Text;
            TopBars = cbbTopBars.Text;
            ConcreteClass = this.cbbConClass.SelectionBoxItem.ToString();

            // If any of the four texts is blank, an error is shown, the window stays open and
            // IsTrue is not changed.
            if (string.IsNullOrWhiteSpace(ConcreteClass) || string.IsNullOrWhiteSpace(TopBars) ||
                string.IsNullOrWhiteSpace(Hooping)|| string.IsNullOrWhiteSpace(DownBars)) {
                MetroMessageBox.Show(this, "请选择环周梁下筋信息!", "提示", MessageBoxButton.OK,
                MessageBoxImage.Error);
                return;
            }
            IsTrue = true;
            Close();
        }

        /// <summary>
        /// Gives the same message for both failures. "abc" fails TryParse; "0" or "-5" parse but
        /// fail the &gt; 0 check; "2.5" returns true with Result 2.5.
        /// </summary>
        public bool blnValidation(string tb, out double Result) {
            Result = 0;
            if (double.TryParse(tb, out Result) == false) {
                MetroMessageBox.Show(this, "请检查输入格式是否正确！", "提示", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            if (Result <= 0) {
                MetroMessageBox.Show(this, "请检查输入格式是否正确！", "提示", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes without checking any input.
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            this.IsTrue = false;
            Close();
        }
    }
}
