namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 墙柱配筋编辑窗口的控制
    /// </summary>
    public class FrmModifyWallColumnController
    {
        public FrmModifyWallColumnController(FrmModifyWallColumn window)
        {
            Window = window;
        }

        /// <summary>
        /// 所控制的窗口
        /// </summary>
        public FrmModifyWallColumn Window { get; }
    }
}
