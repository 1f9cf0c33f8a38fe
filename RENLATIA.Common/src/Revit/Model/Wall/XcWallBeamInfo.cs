/*
 * Plain data on the beam at a wall's top or bottom, as XcWallParameterInfo holds it; the empty
 * constructor leaves flags false, numbers 0 and references null.
 */
using System;
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Wall
{
    public class XcWallBeamInfo
    {
        //梁id
        public ElementId BeamId { get; set; }
        //梁与墙直接相连的两种类型
        public XcWallBeamType WallBeamType { get; set; }

        /// <summary>
        /// Kept apart from BeamId, and nothing here keeps the two consistent, so check both.
        /// </summary>
        public bool HasBeam { get; set; }

        public double b { get; set; }
        public double h { get; set; }
        /// <summary>
        /// 梁的中心线
        /// </summary>
        public Line LineBeam { get; set; }
        public bool BlnUpBeamHasWall { get; set; }
        /// <summary>
        /// 墙高小于等于500mm，并且上层梁不设置墙等特殊情况是否有腰筋
        /// </summary>
        public bool BlnHasLumbarMuscles { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallBeamInfo()
        {
        }
    }

}
