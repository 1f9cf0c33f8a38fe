/*
 * Edits a PopupImageModel that is bound as the window's DataContext, and keeps a copy of its
 * EleData and Model so that edits can be confirmed or rolled back. The constructor takes this copy
 * after the model is bound. When the dialog is accepted and EleData differs from the copy, the
 * Closing handler asks for confirmation. On yes it writes the result to the global beam setting
 * and the caller's text box; on no it restores the copy. Cancel puts the copied objects straight
 * back.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using System.Windows.Controls;
using RENLATIA.Common.Utility;
using System.Windows;
using RENLATIA.Rebar.UI.FenleVio;
using RENLATIA.Rebar.UI.Model.DataModel;
using System.ComponentModel;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.UI.Model.GlobalSetObject;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// BeamIronSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BeamIronSettingWindow : MetroWindow
    {
        private TextBox textBox;
        private PopupImageModel model;
        private PopupImageModel bk;

        public BeamIronSettingWindow(PopupImageModel _model, TextBox _textBox)
        {
            InitializeComponent();
            this.textBox = _textBox;
            // The method combo starts from the shared global setting, and its index is written
            // back only on the confirmed-change path in Window_Closing.
            this.calMethod.SelectedIndex = PvSystemSetting.Instance.BeamRebarSetting.AFrameSetting;
            ComColumnReinforceUI column = new ComColumnReinforceUI(_model, _model.Model.ImageUrl, canvas, calMethod, this);
            this.Closing += Window_Closing;
            this.DataContext = _model;
            model = _model;
            // bk holds mapped copies, so edits made through the bound model do not reach it, and
            // it serves as the rollback point.
            bk = new PopupImageModel();
            bk.AllowCommit = _model.AllowCommit;
            bk.EleData = AutoMapperHelper.CopyMapper<BeamAStirrupSetting>(_model.EleData);
            bk.Model = AutoMapperHelper.CopyMapper<RebarConstraintsItemModel>(_model.Model);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == true)
            {
                // Only EleData is compared (see JudgeChage). When it is unchanged, nothing is
                // written, even though the dialog was accepted.
                if (JudgeChage())
                {
                    bool result = Common.Custom.MessageBox.ShowYESNOWindow("是否确认修改?");
                    if (result)
                    {
                        PvSystemSetting.Instance.BeamRebarSetting.AFrameSetting = calMethod.SelectedIndex;
                        var model = ((PopupImageModel)DataContext);
                        textBox.Text = model.Model.ReinforceFormula;
                        // After confirmation, the live model becomes the new reference copy.
                        bk = model;
                    }
                    else
                    {
                        // Fresh copies are restored so that bk stays independent of the model.
                        model.EleData = AutoMapperHelper.CopyMapper<BeamAStirrupSetting>(bk.EleData);
                        model.Model = AutoMapperHelper.CopyMapper<RebarConstraintsItemModel>(bk.Model);
                    }
                }
            }
        }

        private bool JudgeChage()
        {
            return CommonMethod.IsChanged<BeamAStirrupSetting>(bk.EleData, model.EleData);
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // This restores the copied objects themselves, not new copies. Window_Closing then
            // does nothing because DialogResult is false.
            model.EleData = bk.EleData;
            model.Model = bk.Model;
            DialogResult = false;
            this.Close();
        }
    }
}
