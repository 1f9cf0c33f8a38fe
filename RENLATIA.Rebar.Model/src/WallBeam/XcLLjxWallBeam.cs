using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// LLjxxx算量类
    /// </summary>
    public class XcLLjxWallBeam : XcBaseWallBeam
    {
        #region 构造函数

        /// <summary>
        /// LLjxxx算量类无参的构造函数
        /// </summary>
        public XcLLjxWallBeam()
        { }
        /// <summary>
        /// LLjxxx算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcLLjxWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
