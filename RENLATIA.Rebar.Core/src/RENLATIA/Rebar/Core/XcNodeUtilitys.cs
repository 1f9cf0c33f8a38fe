using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Lookup helpers keyed by bar type, concrete, seismic text and diameter. percentageoOfLap is
    /// text that includes a percent sign, with "50%" as the default. Optional defaults are compiled
    /// into call sites, so a changed default reaches only callers that are rebuilt. GetReplaceDic2
    /// takes several keys and has no dic argument.
    /// </summary>
    public class XcNodeUtilitys
    {
        /// <summary>
        /// 获取的 最终TFL 查表的数据
        /// </summary>
        /// <param name="str"></param>
        /// <param name="barType"></param>
        /// <param name="conc"></param>
        /// <param name="seismic"></param>
        /// <param name="diameter"></param>
        /// <param name="dic"></param>
        /// <param name="percentageoOfLap"></param>
        /// <returns></returns>
        public static Dictionary<string, double> GetReplaceDic(string str, string barType,
            string conc, string seismic, int diameter, Dictionary<string, double> dic = null, string percentageoOfLap = "50%")
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取最终的查表数据
        /// </summary>
        /// <param name="strs"></param>
        /// <param name="barType"></param>
        /// <param name="conc"></param>
        /// <param name="seismic"></param>
        /// <param name="diameter"></param>
        /// <param name="percentageoOfLap"></param>
        /// <returns></returns>
        public static Dictionary<string, double> GetReplaceDic2(string[] strs, string barType,
        string conc, string seismic, int diameter, string percentageoOfLap = "50%")
        {
            throw new System.ApplicationException();
        }
    }
}
