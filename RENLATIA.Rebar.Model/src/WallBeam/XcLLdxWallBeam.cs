using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// LLdxxx算量类
    /// </summary>
    public class XcLLdxWallBeam : XcBaseWallBeam
    {
        #region 构造函数

        /// <summary>
        /// LLdxxx算量类无参的构造函数
        /// </summary>
        public XcLLdxWallBeam()
        { }
        /// <summary>
        /// LLdxxx算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcLLdxWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
