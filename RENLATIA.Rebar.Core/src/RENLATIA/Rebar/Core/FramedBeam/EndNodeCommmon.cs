using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core.FramedBeam;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁末端公共类
    /// </summary>
    public class EndNodeCommmon
    {
        /// <summary>
        /// 端部为梁
        /// </summary>
        /// <param name="rebarInfo">钢筋信息</param>
        /// <param name="beamInfo">梁信息</param>
        /// <param name="lae">钢筋锚固长度</param>
        /// <param name="zhizuoWidthAfterCover">支撑宽度（柱宽度-保护层厚度）</param>
        /// <param name="seismic">抗震等级</param>
        /// <param name="conc">混凝土强度等级</param>
        /// <param name="angle">梁角度</param>
        /// <param name="isUpRebar">上部钢筋为起始点</param>
        ///  <param name="hook">钢筋端部弯钩类型</param>
        /// <param name="directLen">钢筋直线段长度(包括弯钩)</param>
        public static void EndBeam(RalvoZaGeo rebarInfo, XcBendBeam beamInfo, double lae, double zhizuoWidthAfterCover,
            string seismic, string conc, double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen)
        {
           
        }

        /// <summary>
        /// 端部为柱
        /// </summary>
        /// <param name="rebarInfo">钢筋信息</param>
        /// <param name="beamInfo">梁信息</param>
        /// <param name="lae">钢筋锚固长度</param>
        /// <param name="zhizuoWidthAfterCover">支撑宽度（柱宽度-保护层厚度）</param>
        /// <param name="seismic">抗震等级</param>
        /// <param name="conc">混凝土强度等级</param>
        /// <param name="angle">梁角度</param>
        /// <param name="isUpRebar">上部钢筋为起始点</param>
        ///  <param name="hook">钢筋端部弯钩类型</param>
        /// <param name="directLen">钢筋直线段长度(包括弯钩)</param>
        public static void EndColumn(RalvoZaGeo rebarInfo, XcBendBeam beamInfo, double lae, double zhizuoWidthAfterCover,
            string seismic, string conc, double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen)
        {
            
        }

        /// <summary>
        /// 端部为墙
        /// </summary>
        /// <param name="rebarInfo">钢筋信息</param>
        /// <param name="beamInfo">梁信息</param>
        /// <param name="elemZz">主筋</param>
        /// <param name="lae">钢筋锚固长度</param>
        /// <param name="zhizuoWidthAfterCover">支座宽度</param>
        /// <param name="seismic">抗震等级</param>
        /// <param name="angle">梁角度</param>
        /// <param name="isUpRebar">上部钢筋为起始点</param>
        /// <param name="conc">混凝土强度等级</param>
        ///  <param name="hook">钢筋端部弯钩类型</param>
        /// <param name="directLen">钢筋直线段长度(包括弯钩)</param>
        public static void EndWall(RalvoZaGeo rebarInfo, XcBendBeam beamInfo, Element elemZz,double lae, double zhizuoWidthAfterCover,
            string seismic, string conc, double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen)
        {
           
        }

        /// <summary>
        /// Takes seismic before conc, while KJLCzWall and WMCzWall take conc before seismic. All of
        /// these are strings, so a call with the two swapped still compiles. Unlike the public End
        /// methods, it gets no beam info and takes an XcNodeItems.
        /// </summary>
        private static void PxWall(RalvoZaGeo rebarInfo, double lae, double zhizuoWidthAfterCover, string seismic,
            string conc, double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen, XcNodeItems nodes)
        {
           
        }

        

        /// <summary>
        /// The order here is conc then seismic, the reverse of PxWall and of the public EndBeam,
        /// EndColumn and EndWall. Check each call against its own signature. hook and directLen are
        /// ref, so values written here reach the caller.
        /// </summary>
        private static void KJLCzWall(RalvoZaGeo rebarInfo, double lae, double zhizuoWidthAfterCover, string conc, string seismic,
            double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen, XcNodeItems nodes)
        {
            
        }

        /// <summary>
        /// Uses the same conc-then-seismic order as KJLCzWall. It is the only one of the three
        /// private wall methods that also receives beamInfo.
        /// </summary>
        private static void WMCzWall(RalvoZaGeo rebarInfo, XcBendBeam beamInfo, double lae, double zhizuoWidthAfterCover, string conc,
            string seismic, double angle, bool isUpRebar, ref RalvoZaHook hook, ref double directLen, XcNodeItems nodes)
        {
            
        }
    }
}
