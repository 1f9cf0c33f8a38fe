/*
 * Computes slab support rebar placement values in Revit's internal feet: where the first bar sits
 * in each direction, and how far support bars run into the slab. Each method takes a settings
 * string in millimetres. When that string is non-empty it overrides the default derived from the
 * other arguments.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.RENLATIA.Common.Revit.GetProjectParameters
{
    /// <summary>
    /// 板支座构件筋 参数 工具栏类
    /// </summary>
    public static class XcSlabParameterUtility
    {
        /// <summary>
        /// 板支座构件筋 板的每个方向上第一根筋的位置
        /// </summary>
        /// <param name="setDistance">根据設置获取的间距值</param>
        /// <param name="upXRebarSpace">上部变筋间距</param>
        /// <param name="slabCover">板保护层</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetXYDistance(string setDistance, double upXRebarSpace, double slabCover)
        {
            double upSlabXYDistance = 0.0;
            upSlabXYDistance = (string.IsNullOrEmpty(setDistance) ? upXRebarSpace : setDistance.ToDouble().MmToFeet()) / 2;
            return upSlabXYDistance;
        }

        /// <summary>
        /// 板支座构件筋 获取板支座筋伸入板内的长度
        /// </summary>
        /// <param name="setCaveAnchorLength">根据設置获取的板支座路级</param>
        /// <param name="startCaveAnchorLength">板支座筋伸入板内的长度</param>
        /// <param name="slabThickness">板厚度</param>
        /// <param name="slabCover">板保护层</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetSlabBlendLength(string setCaveAnchorLength, ref double startCaveAnchorLength, double slabThickness, double slabCover)
        {
            // The incoming value is overwritten. With no setting it becomes slab thickness minus
            // cover, both given in mm; for example, 120 and 15 give 105 mm ≈ 0.345 ft.
            startCaveAnchorLength = string.IsNullOrEmpty(setCaveAnchorLength) ? slabThickness.MmToFeet() - slabCover.MmToFeet() : setCaveAnchorLength.ToDouble().MmToFeet();
        }
    }

}
