namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 墙柱配筋编辑窗口的控制
    /// </summary>
    public class FrmModifyWallColumnController
    {
    }
}
