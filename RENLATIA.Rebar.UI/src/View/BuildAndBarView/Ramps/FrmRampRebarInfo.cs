/*
 * Collects a ramp slab's floor number, top and bottom bar texts for the x and y directions, and
 * its thickness in a modal dialog. The constructor builds the controls and then puts a hint into
 * each text box. OK checks only that the thickness is a number, copies the fields into the public
 * properties and closes with DialogResult true. Cancel closes with false. Callers read the
 * properties after ShowDialog returns true.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Common.Utils;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView.Ramps
{
    /// <summary>
    /// FrmRampRebarInfo.xaml 的交互逻辑
    /// </summary>
    public partial class FrmRampRebarInfo
    {
        /// <summary>
        /// These properties are filled only by Save when OK is clicked, so on a fresh window they
        /// stay null and 0 until then.
        /// </summary>
        public string m_strFloorNum { get; set; }
        public string m_strXTopRebar { get; set; }
        public string m_strYTopRebar { get; set; }
        public string m_strXBottomRebar { get; set; }
        public string m_strYBottomRebar { get; set; }
        public double ThickNess { get; set; }

        public FrmRampRebarInfo()
        {
            InitializeComponent();
            // Init must come after InitializeComponent, because the text boxes it hints are
            // created there.
            Init();
        }

        private void Init()
        {
            // The hint texts show the expected input format, e.g. "C10@150,C10@100" for top bars.
            SingleLineTipKeyBoard.TipTextBox(txtXTop, "x方向顶筋,如:C10@150,C10@100(表示一端150另一端100每跨布置,可叠加配置)");
            SingleLineTipKeyBoard.TipTextBox(txtYTop, "y方向顶筋,如:C10@150,C10@100(表示一端150另一端100每跨布置,可叠加配置)");
            SingleLineTipKeyBoard.TipTextBox(txtBottomX, "x方向底筋,如:C10@150(x+150+b/2)+C10@150(x-150,-b/2)");
            SingleLineTipKeyBoard.TipTextBox(txtBottomY, "y方向底筋,如:C10@150(y+150+b/2)+C10@150(y-150,-b/2)");
            SingleLineTipKeyBoard.TipTextBox(txtThickness, "厚度,如:160");
            SingleLineTipKeyBoard.TipTextBox(txtNum, "板层号,如：3表示是第3层(从前往后数)板");
        }

        /// <summary>
        /// Runs once per AppDomain before any instance is built; ConfPath is the folder holding
        /// this assembly.
        /// </summary>
        static FrmRampRebarInfo()
        {
            ConfPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

       

        public static string ConfPath;

       
        private string keyName;

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            double thickness;
            if (!double.TryParse(txtThickness.Text, out thickness))
            {
                System.Windows.MessageBox.Show("厚度必须为数字");
                return;
            }
            // Save runs before DialogResult is set, so the properties are filled by the time
            // ShowDialog returns to the caller.
            Save();
            DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is copied, so the properties keep whatever values they held before.
            DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Rebar strings are stored exactly as typed; only the thickness is converted.
        /// </summary>
        private void Save()
        {
            m_strFloorNum = txtNum.Text;
            m_strXTopRebar = txtXTop.Text;
            m_strYTopRebar = txtYTop.Text;
            m_strXBottomRebar = txtBottomX.Text;
            m_strYBottomRebar = txtBottomY.Text;
            ThickNess = Convert.ToDouble(txtThickness.Text);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
