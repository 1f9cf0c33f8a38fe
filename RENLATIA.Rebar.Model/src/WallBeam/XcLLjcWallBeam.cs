using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// LLjczk算量类
    /// </summary>
    public class XcLLjcWallBeam : XcBaseWallBeam
    {
        #region 构造函数

        /// <summary>
        /// LLjxxxk算量类无参的构造函数
        /// </summary>
        public XcLLjcWallBeam()
        { }
        /// <summary>
        /// LLjxxxk算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcLLjcWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
