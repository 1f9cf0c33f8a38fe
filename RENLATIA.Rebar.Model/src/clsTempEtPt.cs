using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 临时数据点位
    /// </summary>
    public class clsTempEtPt
    {
        #region 临时点位数据数据

        /// <summary>
        /// 临时点位所属图元
        /// </summary>
        public Element Elem;

        /// <summary>
        /// 临时点位集合
        /// </summary>
        public List<XYZ> lstPts;
        #endregion
    }
}
