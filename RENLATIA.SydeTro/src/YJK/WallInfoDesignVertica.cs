/*
 * Holds one wall's design values as plain settable properties: an Index, the M and N values and
 * the 竖向分布筋每延米双侧最大计算配筋面积 value.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class WallInfoDesignVertica
    {
        public int Index { get; set; }
        public double M { get; set; }
        public double N { get; set; }
        public double 竖向分布筋每延米双侧最大计算配筋面积 { get; set; }
    }
}
