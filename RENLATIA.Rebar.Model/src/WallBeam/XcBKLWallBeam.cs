using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// BKL算量类
    /// </summary>
    public class XcBKLWallBeam : XcBaseWallBeam
    {
        #region 构造函数

        /// <summary>
        /// BKL算量类无参的构造函数
        /// </summary>
        public XcBKLWallBeam()
        { }
        /// <summary>
        /// BKL算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcBKLWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
