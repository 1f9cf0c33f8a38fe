/*
 * Static helper class with one entry point that takes a single stirrup's shape rebar data.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    public class XcRepairRebar
    {

        /// <summary>
        /// 对箍筋的布距和箍筋起始点进行修改
        /// </summary>
        /// <param name="rebar">箍筋模型信息</param>
        public static void RepairRebarshape01(RalvoZaDataForShape rebar)
        {
            throw new System.ApplicationException();
        }
    }
}
