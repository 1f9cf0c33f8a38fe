/*
 * Holds process-wide static fields shared across the UI: two settable references to UI objects and
 * a group of readonly strings.
 */
namespace RENLATIA.Rebar.UI
{
  public class XcGlobal
  {
    /// <summary>
    /// Static and settable, so every reader sees whatever was assigned last.
    /// </summary>
    public static WpfProperty WpfPropertyUI;

    public static RENLATIA.Rebar.UI.FenleVio.PropertyGridPage PropertyGridPage;
    public static readonly string m_STColumn_Sfdbjqq;
    public static readonly string m_STColumn_BH;
    public static readonly string m_STColumn_BygjUc;
    public static readonly string m_STColumn_Bygjyyqmj;
    public static readonly string m_STColumn_YyqJszjmj;
    public static readonly string m_STColumn_YyqGzzjmj;
    public static readonly string m_STColumn_bygjGjtjpjl;
    public static readonly string m_STColumn_Bygjgjzjjj;
    public static readonly string m_STColumn_Bygjmc;
    public static readonly string m_XCID;
    public static readonly string TxtNoteTypeST_3;
  }
}
