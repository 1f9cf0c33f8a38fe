/*
 * Lets the user build a rebar text in Txtb_RebarText. The constructor picks a data provider by
 * type name and fills two grids from it; double-clicks, selection changes and the symbol buttons
 * then insert or append pieces. Choosing a grade rewrites the grade prefix in each grid row's 选择
 * through TranslateRebarGrade, records that grade so the next change can strip it, and saves it to
 * RebarStrength.cfg. TextChanged mirrors the text into RebarText, adding a +36d tail when the last
 * grid touched is DGrid_OtherDatas. Confirm and cancel set MyDialogResult and close, and the
 * caller reads it after ShowDialog returns.
 */
using Arthas.Controls.Metro;

using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENLATIA.Rebar.UI
{
  /// <summary>
  /// 钢筋助手窗体
  /// </summary>
  public partial class RebarHelperWindow : MetroWindow
  {
    /// <summary>
    /// Chosen in InitData; stays null with the parameterless constructor or an unknown type, and
    /// then both grids stay empty.
    /// </summary>
    private RalvoZa _ralvoZa;
    private string _rebarType;
    private List<Button> _buttons;
    /// <summary>
    /// Last grid whose selection changed; TextChanged uses it to choose the RebarText format.
    /// </summary>
    private DataGrid _currentDataGrid;
    /// <summary>
    /// Outer text box that receives this window's text before a nested window opens, and the nested
    /// text when that window returns OK.
    /// </summary>
    private TextBox _text;
    /// <summary>
    /// Grade applied by the previous combo change; TranslateRebarGrade strips this prefix before
    /// adding the new grade.
    /// </summary>
    private string _appliedRebarGrade;

        /// <summary>
        /// 钢筋文字
        /// </summary>
        public string RebarText { get; set; }

    /// <summary>
    /// Set only by the confirm and cancel handlers.
    /// </summary>
    public Common.Model.MyDialogResult MyDialogResult;

		/// <summary>
		/// 钢筋助手窗体构造函数
		/// </summary>
		public RebarHelperWindow()
    {
      // InitData is not called, so no provider is chosen and the grids stay empty.
      this.InitializeComponent();
    }

    public RebarHelperWindow(string rebarType, TextBox text = null)
    {
      _rebarType = rebarType;
      _text = text;
      // Must come before InitData, which fills the grids this call creates.
      this.InitializeComponent();

      this.InitData();
    }

    private void InitData()
    {
      // Providers are single shared instances, so a grade chosen in one window also shows in later
      // windows of the same type.
      switch (_rebarType)
      {
        case "纵筋":
          _ralvoZa = LongitudinalRebar.GetInstance();
          break;
        case "箍筋M":
          _ralvoZa = StirrupRebarOfM.GetInstance();
          break;
        case "箍筋MxN":
          _ralvoZa = StirrupRebarOfMN.GetInstance();
          break;
      }
      if (_ralvoZa == null)
        return;
      // Rows are built now, so their 钢筋强度 holds the provider's grade at this moment.
      this.SetRebarDataGridColumns(_ralvoZa.RebarDataSources(), this.DGrid_RebarDatas, 80);
      this.SetRebarDataGridColumns(_ralvoZa.OtherDataSources(), this.DGrid_OtherDatas, 80);
    }

    private void BtnComfirm_Click(object sender, RoutedEventArgs e)
    {
      MyDialogResult = Common.Model.MyDialogResult.OK;
      Close();
    }

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
      MyDialogResult = Common.Model.MyDialogResult.Cancel;
      Close();
    }

    #region 设置按钮

    private void BtnLeft_Click(object sender, RoutedEventArgs e)
    {
      Txtb_RebarText.Text += @"\X";
    }

    private void BtnRight_Click(object sender, RoutedEventArgs e)
    {
      Txtb_RebarText.Text += @"\x";
    }

    #endregion



    #region 特殊符号

    private void BtnAdd_Click(object sender, RoutedEventArgs e)
    {
      Txtb_RebarText.Text += "+";
    }

    private void BtnSeparate_Click(object sender, RoutedEventArgs e)
    {
      Txtb_RebarText.Text += @"\\";
    }

    private void BtnBracket_Click(object sender, RoutedEventArgs e)
    {
      Txtb_RebarText.Text += " ";
    }

    #endregion

    #region 钢筋类型选择和自定义选择

    private void BtnTypeRebar_Click(object sender, RoutedEventArgs e)
    {
      // Pushes the current text out first, so the outer box keeps it if the nested window is
      // cancelled.
      if (this._text != null)
        this._text.Text = this.Txtb_RebarText.Text;
      Button button = sender as Button;
      // The button caption must match a case in InitData, or the nested window opens with empty
      // grids; the nested window gets no outer text box.
      RebarHelperWindow rebarHelperWindow = new RebarHelperWindow(button.Content.ToString());
      rebarHelperWindow.ShowDialog();

      // On OK the nested text goes to the outer box, not to this window's own text.
      if (rebarHelperWindow.MyDialogResult == Common.Model.MyDialogResult.OK && this._text != null)
      {
        this._text.Text = rebarHelperWindow.Txtb_RebarText.Text;
      }
    }

    private void BtnDown_Click(object sender, RoutedEventArgs e)
    {
      this.Txtb_RebarText.Text += "-向下";
    }

    private void BtnUp_Click(object sender, RoutedEventArgs e)
    {
      this.Txtb_RebarText.Text += "-向上";
    }

    private void BtnSidebarN_Click(object sender, RoutedEventArgs e)
    {
      this.Txtb_RebarText.Text += "-拉筋";
    }

    private void BtnSidebarG_Click(object sender, RoutedEventArgs e)
    {
      this.Txtb_RebarText.Text += "-U筋";
    }

    #endregion

    private void Cbox_rebarType_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      string rebarGrade = this.Cbox_rebarType.SelectedValue as string;
      // An empty selection changes nothing: the grids, _appliedRebarGrade and the config file stay
      // as they were.
      if (string.IsNullOrEmpty(rebarGrade))
        return;
      if (this._ralvoZa != null)
        this._ralvoZa.SelectedRebarGrade = rebarGrade;

      // ItemsSource is set only by SetRebarDataGridColumns, which runs only after _ralvoZa is
      // assigned, so TranslateRebarGrade has a provider here.
      if (this.DGrid_RebarDatas.ItemsSource != null)
      {
        List<Dictionary<string, string>> source = this.DGrid_RebarDatas.ItemsSource as List<Dictionary<string, string>>;
        if (source.Count > 0)
        {
          foreach (Dictionary<string, string> dictionary in source)
          {
            // The indexer adds the key when it is missing, as it is in the rows from
            // OtherDataSources.
            dictionary["钢筋强度"] = rebarGrade;
            // With no grade applied yet and HRB400 chosen, "6+2*16" becomes "HRB4006+HRB400*16";
            // if HRB500 is chosen next, the HRB400 prefix is stripped and it becomes
            // "HRB5006+HRB500*16".
            dictionary["选择"] = this.TranslateRebarGrade(dictionary["选择"]);
          }
          this.DGrid_RebarDatas.ItemsSource = source;
          // Dictionaries raise no change events, so this refresh is what redraws the edited cells.
          this.DGrid_RebarDatas.Items.Refresh();
        }
      }

      if (this.DGrid_OtherDatas.ItemsSource != null)
      {
        List<Dictionary<string, string>> source = this.DGrid_OtherDatas.ItemsSource as List<Dictionary<string, string>>;
        if (source.Count > 0)
        {
          foreach (Dictionary<string, string> dictionary in source)
          {
            dictionary["钢筋强度"] = rebarGrade;
            dictionary["选择"] = this.TranslateRebarGrade(dictionary["选择"]);
          }
          this.DGrid_OtherDatas.ItemsSource = source;
          this.DGrid_OtherDatas.Items.Refresh();
        }
      }
      // Set only after both loops, so the translations above strip the previous grade rather than
      // the new one.
      this._appliedRebarGrade = rebarGrade;

      FileStream fileStream = null;
      // RebarConfig sits in the folder above the one holding this assembly.
      string configFolder = Directory.GetParent(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName).FullName + "\\RebarConfig";
      string configFile = configFolder + "\\RebarStrength.cfg";

      if (File.Exists(configFile))
      {
        // FileMode.Create truncates, so the file holds only the latest grade.
        fileStream = new FileStream(configFile, FileMode.Create, FileAccess.Write);
      }
      else
      {
        if (!Directory.Exists(configFolder))
          Directory.CreateDirectory(configFolder);
        fileStream = new FileStream(configFile, FileMode.CreateNew, FileAccess.Write);
      }

      string trimmedGrade = rebarGrade.Trim();
      // Written as bare bytes in Encoding.Default, with no newline.
      byte[] bytes = Encoding.Default.GetBytes(trimmedGrade);
      fileStream.Write(bytes, 0, bytes.Length);

      fileStream.Close();
      fileStream.Dispose();
    }

    private void DGridRebarDatas_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
      DataGrid dataGrid = sender as DataGrid;
      Dictionary<string, string> selectedItem = dataGrid.SelectedItem as Dictionary<string, string>;
      this._currentDataGrid = dataGrid;

      // The grid is recorded even when nothing is inserted. Text goes in only while the text box
      // has focus, replacing its selection or going in at the caret.
      if (selectedItem == null || !this.Txtb_RebarText.IsFocused)
        return;
      if (dataGrid.Name == "DGrid_RebarDatas")
      {
        // For a row whose 选择 is "8+3*16" this inserts "8+3*16+3-16"; an empty 选择 inserts the grade
        // alone.
        string insertRebarText = selectedItem["选择"];
        if (string.IsNullOrEmpty(insertRebarText))
          insertRebarText += selectedItem["钢筋强度"];
        else
          insertRebarText = insertRebarText + "+" + selectedItem["钢筋数量"] + "-" + selectedItem["钢筋方式"];
        this.Txtb_RebarText.SelectedText = insertRebarText;
      }
      else
      {
        if (!(dataGrid.Name == "DGrid_OtherDatas"))
          return;
        this.Txtb_RebarText.SelectedText = selectedItem["选择"];
      }
    }

    /// <summary>
    /// Behaves like DGridRebarDatas_SelectedCellsChanged while the text box has focus. Otherwise,
    /// for DGrid_OtherDatas, it replaces each occurrence of the row's 选择, translated to the current
    /// grade, with the stored 选择.
    /// </summary>
    private void DGridOtherDatas_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
      DataGrid dataGrid = sender as DataGrid;
      Dictionary<string, string> selectedItem = dataGrid.SelectedItem as Dictionary<string, string>;
      this._currentDataGrid = dataGrid;

      if (selectedItem == null)
        return;
      if (this.Txtb_RebarText.IsFocused)
      {
        if (dataGrid.Name == "DGrid_RebarDatas")
        {
          string insertRebarText = selectedItem["选择"];
          if (string.IsNullOrEmpty(insertRebarText))
            insertRebarText += selectedItem["钢筋强度"];
          else
            insertRebarText = insertRebarText + "+" + selectedItem["钢筋数量"] + "-" + selectedItem["钢筋方式"];
          this.Txtb_RebarText.SelectedText = insertRebarText;
        }
        else
        {
          if (!(dataGrid.Name == "DGrid_OtherDatas"))
            return;
          this.Txtb_RebarText.SelectedText = selectedItem["选择"];
        }
      }
      else
      {
        if (!(dataGrid.Name == "DGrid_OtherDatas"))
          return;

        string oldValue = this.TranslateRebarGrade(selectedItem["选择"]);
        // Leaves the text as it is when the translated form does not occur in it.
        if (!this.Txtb_RebarText.Text.Contains(oldValue))
          return;
        this.Txtb_RebarText.Text = this.Txtb_RebarText.Text.Replace(oldValue, selectedItem["选择"]);
      }
    }

    /// <summary>
    /// 获得钢筋筋数
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private int GetRebarCount(string str)
    {
      int rebarCount = 0;
      // Each digit run becomes one '@', so the length check passes only when the digits outnumber
      // the runs by exactly one: "12*3" passes and counts 36, while "3*4" returns 0.
      if (string.IsNullOrEmpty(str) || !Regex.IsMatch(str, "[0-9]{1,}") || str.Length - 1 != Regex.Replace(str, "[0-9]{1,}", "@").Length)
        return 0;
      string[] pieces = str.Split('+');
      for (int index = 0; index < pieces.Length; ++index)
      {
        string[] factors = pieces[index].Split('-')[0].Split('*');
        rebarCount += Convert.ToInt32(factors[0]) * Convert.ToInt32(factors[1]);
      }
      return rebarCount;
    }

    /// <summary>
    /// For HRB400, "6+2*16" becomes "HRB4006+HRB400*16". Each '+' piece drops the grade applied
    /// earlier, or else leading 1, 2, 3 or H characters, gets the grade prefixed and keeps its '-'
    /// parts. When every piece is empty, the result is empty.
    /// </summary>
    private string TranslateRebarGrade(string selectText)
    {
      string[] pieces = selectText.Split('+');
      StringBuilder stringBuilder = new StringBuilder();
      for (int index = 0; index < pieces.Length; ++index)
      {
        // Empty pieces are skipped, so doubled or trailing '+' signs are dropped.
        if (!string.IsNullOrEmpty(pieces[index]))
        {
          string[] dashParts = pieces[index].Split('-');
          string piece = dashParts[0];
          if (!string.IsNullOrEmpty(this._appliedRebarGrade) && piece.StartsWith(this._appliedRebarGrade))
            piece = piece.Substring(this._appliedRebarGrade.Length);
          else
            piece = piece.TrimStart('1', '2', '3', 'H');
          // Needs a provider; the grade comes from it, already updated by the combo handler.
          dashParts[0] = this._ralvoZa.SelectedRebarGrade + piece;
          stringBuilder.Append(string.Join("-", dashParts) + "+");
        }
      }
      // Drops the '+' appended after the last kept piece.
      if (stringBuilder.Length > 0)
        stringBuilder.Remove(stringBuilder.Length - 1, 1);
      return stringBuilder.ToString();
    }

    private void SetRebarDataGridColumns(List<Dictionary<string, string>> rebarDatas, DataGrid dataGrid, int width)
    {
      dataGrid.ItemsSource = rebarDatas;
      dataGrid.ColumnWidth = new DataGridLength(width);
    }

    private void RightButtonDown(object sender, MouseButtonEventArgs e)
    {
    }

    private void Txtb_RebarText_TextChanged(object sender, TextChangedEventArgs e)
    {
      TextBox textBox = sender as TextBox;
      // _currentDataGrid is set only by a grid selection, and that needs filled grids, so _ralvoZa
      // is non-null here.
      if (this._currentDataGrid != null && this._currentDataGrid.Name == "DGrid_OtherDatas")
      {
        // These comparisons match only these exact strings, so a grade such as the default HRB335
        // falls to the last branch. With grade HRB, "5d" becomes "(5+4)+36d", and every 'd' in the
        // text is replaced.
        if (this._ralvoZa.SelectedRebarGrade == "HPB")
        {
          this.RebarText = textBox.Text;
        }
        else if (this._ralvoZa.SelectedRebarGrade == "HRB")
        {
          var rebarValue = Regex.Replace(textBox.Text, "d", "+4");
          this.RebarText = string.Format("({0})+36d", rebarValue);
        }
        else if (this._ralvoZa.SelectedRebarGrade == "CRB")
        {
          var rebarValue = Regex.Replace(textBox.Text, "d", "+10");
          this.RebarText = string.Format("({0})+36d", rebarValue);
        }
        else
        {
          // With the default HRB335, "5d" becomes "5d+36d".
          this.RebarText = textBox.Text + "+36d";
        }
      }
      else
      {
        // Any other last grid, or none, passes the text through unchanged.
        this.RebarText = textBox.Text;
      }
    }

    private void LeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Only double-clicks act.
      if (e.ClickCount != 2)
        return;
      DataGrid dataGrid = sender as DataGrid;
      Dictionary<string, string> selectedItem = dataGrid.SelectedItem as Dictionary<string, string>;
      if (selectedItem == null)
        return;
      if (dataGrid.Name == "DGrid_RebarDatas")
      {
        // An empty text, or one equal to "1002", is replaced whole; any other text gets the piece
        // at its caret or selection.
        if (this.Txtb_RebarText.Text == string.Empty || this.Txtb_RebarText.Text == "1002")
        {
          string rebarText = selectedItem["选择"];
          if (string.IsNullOrEmpty(rebarText))
            rebarText = rebarText + selectedItem["钢筋强度"] + "TAG12@200";
          else
            rebarText = rebarText + "+" + selectedItem["钢筋数量"] + "-" + selectedItem["钢筋方式"];
          this.Txtb_RebarText.Text = rebarText;
        }
        else
        {
          this.Txtb_RebarText.SelectedText = selectedItem["选择"] + "TAG12@200";
        }
      }
      // A DGrid_RebarDatas click stops here, because the name check fails.
      if (!(dataGrid.Name == "DGrid_OtherDatas"))
        return;
      if (this.Txtb_RebarText.Text == string.Empty || this.Txtb_RebarText.Text == "1002")
      {
        this.Txtb_RebarText.Text = selectedItem["选择"];
      }
      else
      {
        this.Txtb_RebarText.SelectedText = selectedItem["选择"];
      }
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Return)
      {
        if (this.Txtb_RebarText.IsFocused)
        {
          // Queued on the UI thread's scheduler, so focus moves later on that thread instead of
          // inside this handler; both branches focus the same box.
          Task.Factory.StartNew(new Action(this.SetFocus1), new CancellationToken(), TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }
        else
        {
          Task.Factory.StartNew(new Action(this.SetFocus2), new CancellationToken(), TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }
      }
      else if (e.Key != Key.Space)
      {
        if (e.Key != Key.Left)
          return;
        // Marks Left as handled so later handlers on its route skip it.
        e.Handled = true;
      }
      else
      {
        if (!this.Txtb_RebarText.IsFocused)
          return;
        // Appends a space to the end of the text, not at the caret.
        this.Txtb_RebarText.Text += " ";
      }
    }

    private void SetFocus1()
    {
      Keyboard.Focus(this.Txtb_RebarText);
    }

        private void SetFocus2()
        {
            Keyboard.Focus(this.Txtb_RebarText);
        }
    }
}
