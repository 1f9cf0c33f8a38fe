/*
 * Plain data carriers for a component's rebar take-off. ComponentRebars identifies one element by
 * its ids and type name and lists LoftingRebar entries, each describing one kind of bar by its
 * size, grade, lengths, count and weights. All values are auto-properties with no checks or
 * derivation, so counts, lengths and weights are exactly what the producer sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.R3D;

namespace RENLATIA.SydeTro.RevitRebarTo3D
{
    /// <summary>
    /// Rebars is a settable list, so a caller can replace the whole list as well as edit its
    /// entries.
    /// </summary>
    public class ComponentRebars
    {
        /// <summary>Revit构件编号</summary>
        public string ElementId { get; set; }
        /// <summary>用于打印出来</summary>
        public string UniqueId { get; set; }
        /// <summary>构件类型名</summary>
        public string Name { get; set; } 

        /// <summary>该构件的钢筋放样信息列表</summary> 
        public List<LoftingRebar> Rebars { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentRebars()
        {
            throw new System.ApplicationException();
        }
    }

    /// <summary>
    /// 钢筋信息
    /// </summary>
    public class LoftingRebar
    {
        /// <summary>钢筋直径</summary>
        public int Dim { get; set; } 
        /// <summary>
        /// 钢筋等级
        /// </summary>
        public string LevelDim { get; set; }

        /// <summary>钢筋是否为箍筋</summary>
        public bool IsStirrup { get; set; }
        /// <summary>箍筋默认图片</summary>
        public RImage RebarImage { get; set; }

        /// <summary>钢筋下料长度</summary>
        public int LoftingLength { get; set; }
        /// <summary>钢筋总长度</summary>
        public double TotalLength { get; set; }

        /// <summary>钢筋的数量</summary>
        public int Count { get; set; }
        /// <summary>钢筋单重</summary>
        public double SingleWeight { get; set; }
        /// <summary>钢筋总重</summary>
        public double CountWeight { get; set; }
        /// <summary>钢筋备注信息</summary>
        public string Remake { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoftingRebar()
        {
            throw new System.ApplicationException();
        }
    }
}
