using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// LL算量类
    /// </summary>
    public class XcLLWallBeam : XcBaseBeam
    {
        #region 构造函数

        /// <summary>
        /// LL算量类无参的构造函数
        /// </summary>
        public XcLLWallBeam()
        { }
        /// <summary>
        /// LL算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcLLWallBeam(Element elem)
            : base(elem)
        {
            
        }

        #endregion
    }
}
