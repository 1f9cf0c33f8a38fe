/*
 * Shows the given levels by name in a list box. On OK it hands back the chosen Level objects and
 * two checkbox flags through public fields, which the caller reads after the dialog closes. Cancel
 * closes without setting them, so LstResultLevel stays null unless OK was pressed earlier.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmRebarLevelSel.xaml 的交互逻辑
    /// </summary>
    public partial class FrmRebarLevelSel
    {
        private List<Level> _lstLevel;
        public bool IsCustomChcek;
        public bool IsDeleteDB;
        public List<Level> LstResultLevel;

        public FrmRebarLevelSel(List<Level> p_lstLevel)
        {

            InitializeComponent();

            _lstLevel = p_lstLevel;

            // Names are added in the same order as p_lstLevel, so a list box index equals the
            // index into _lstLevel.
            for (int i = 0; i < p_lstLevel.Count; i++)
            {
                this.lstBox.Items.Add(p_lstLevel[i].Name);
            }
        }

        private void btnSelAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.lstBox.SelectAll();
        }

        private void btnUnSelAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting SelectedIndex to -1 clears the whole selection.
            this.lstBox.SelectedIndex = -1;
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.LstResultLevel = new List<Level>();
            foreach (var item in this.lstBox.SelectedItems)
            {
                // Each selected name is mapped back to a Level by its index. IndexOf returns the
                // first match, so if two levels are both named "L1", both selections resolve to
                // the first of them.
                this.LstResultLevel.Add(this._lstLevel[this.lstBox.Items.IndexOf(item)]);
            }
            // The flags are read only on OK.
            this.IsDeleteDB = (bool)this.chkDelDB.IsChecked;
            this.IsCustomChcek = (bool)this.chkCustom.IsChecked;
            Close();
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hides the window without closing it, so it can be shown again with its selection kept.
        /// </summary>
        public void SetUIHide()
        {
            this.Hide();
        }
    }
}
