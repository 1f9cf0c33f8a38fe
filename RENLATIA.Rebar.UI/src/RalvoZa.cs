/*
 * Base for the per-type data providers: keeps the chosen grade and offers two row sources that
 * return empty lists unless a subclass overrides them.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI
{
  public abstract class RalvoZa
  {
    protected string _selectedRebarGrade;

    public List<List<string>> Headers { get; set; }

    public List<string> CurrentHeader { get; set; }

    /// <summary>
    /// 选择钢筋强度
    /// </summary>
    public string SelectedRebarGrade
    {
      get
      {
        // A null or empty value becomes HRB335 on read, so setting either restores that default.
        if (string.IsNullOrEmpty(this._selectedRebarGrade))
          this._selectedRebarGrade = "HRB335";
        return this._selectedRebarGrade;
      }
      set
      {
        this._selectedRebarGrade = value;
      }
    }

    public virtual List<Dictionary<string, string>> RebarDataSources()
    {
      return new List<Dictionary<string, string>>();
    }

    public virtual List<Dictionary<string, string>> OtherDataSources()
    {
      return new List<Dictionary<string, string>>();
    }
  }
}
