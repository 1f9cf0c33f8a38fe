/*
 * Holds the data for one radial-rebar slab on top of the base slab: the floor, a line, an arc with
 * its points, and the settings model; each stays null until assigned.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Geometry;
using RENLATIA.Rebar.UI.ViewModel;
using RENLATIA.Rebar.UI.Model;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 生成射筋板对象
    /// </summary>
   public  class XcSlabEmit:XcBaseSlab
    {
        public Floor Slab { get; set; }
        public Line Line { get; set; }
        public List<XYZ> ArcPoint { get; set; }
        public Arc Arc { get; set; }

        public SlabEmitModel Model { get; set; }
    }
}
