using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// LLxxxk算量类
    /// </summary>
    public class XcLLkWallBeam : XcBaseBeam
    {
        #region 构造函数

        /// <summary>
        /// LLkxxx算量类无参的构造函数
        /// </summary>
        public XcLLkWallBeam()
        { }
        /// <summary>
        /// LLkxxx算量类带参的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        /// <param name="uiBeamInfo">梁UI界面</param>
        public XcLLkWallBeam(Element elem, XcUIBaseBeam uiBeamInfo)
            : base(elem, uiBeamInfo)
        {
            
        }

        #endregion
    }
}
