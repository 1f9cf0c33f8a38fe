/*
 * Groups one or more RalvoZaGeo bar entries with a bay count, hook types, a direction, an offset
 * and original-geometry values. The default constructor gives an empty list and BayNum 1, and the
 * five-argument one adds one entry. The copy constructor takes the bars, bay count, direction,
 * offset and diameter from a source and everything else from its arguments.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    public class RalvoZaInfo
    {
        public List<RalvoZaGeo> RebarGeos { get; set; }

        /// <summary>
        /// BayNum goes together with RalvoZaGeo.Bay.
        /// </summary>
        public int BayNum { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaInfo()
        {
            RebarGeos = new List<RalvoZaGeo>();
            BayNum = 1;
        }

        /// <summary>
        /// 由一种钢筋的直径、根数、间距、原文和模型名称创建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaInfo(int diameter, int number, int spacing, string position, string modelName) : this()
        {
            // Example: (12, 4, 200, text, name) gives one entry with Diameter 12, Number 4 and
            // Spacing 200, while hooks and original values stay null or 0.
            RebarGeos.Add(new RalvoZaGeo { Diameter = diameter, Number = number, Spacing = spacing, Position = position, ModelName = modelName });
        }

        /// <summary>
        /// A copy of the source's bars, direction, offset and diameter, with the given hooks and
        /// original geometry.
        /// </summary>
        public RalvoZaInfo(RalvoZaInfo source, string rebarHookType1, string rebarHookType2, string boHType,
            string originalGeoID, int originalGeoCount, double originalGeoLength) : this()
        {
            // The list is new and filled from the source, so adding or removing entries later does
            // not touch source.RebarGeos; a null source throws here.
            RebarGeos.AddRange(source.RebarGeos);
            BayNum = source.BayNum;
            RebarDirectionVec = source.RebarDirectionVec;
            Reroundofset = source.Reroundofset;
            OriginalDiameter = source.OriginalDiameter;
            // Hook types, hook position and the original Id, count and length come from the
            // arguments, never from source.
            RebarHookType1 = rebarHookType1;
            RebarHookType2 = rebarHookType2;
            BoHType = boHType;
            OriginalGeoID = originalGeoID;
            OriginalGeoCount = originalGeoCount;
            OriginalGeoLength = originalGeoLength;
        }

        /// <summary>
        /// 起点、终点弯钩类型
        /// </summary>
        public string RebarHookType1 { get; set; }

        public string RebarHookType2 { get; set; }

        /// <summary>
        /// 弯钩位置（如 "EndHook"）
        /// </summary>
        public string BoHType { get; set; }

        /// <summary>
        /// 原始钢筋几何的 Id、数量、长度与直径
        /// </summary>
        public string OriginalGeoID { get; set; }

        public int OriginalGeoCount { get; set; }

        public double OriginalGeoLength { get; set; }

        public int OriginalDiameter { get; set; }

        /// <summary>
        /// 钢筋方向
        /// </summary>
        public Autodesk.Revit.DB.XYZ RebarDirectionVec { get; set; }

        /// <summary>
        /// 钢筋绕行的偏移距离
        /// </summary>
        public double Reroundofset { get; set; }
    }
}
