using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// 墙梁算量类
    /// </summary>
    public class XcALWallBeam : XcBaseWallBeam
    {
        #region 构造函数

        /// <summary>
        /// 钢筋算量墙梁类的构造函数
        /// </summary>
        public XcALWallBeam()
        { }
        /// <summary>
        /// 钢筋算量墙梁类的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcALWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
