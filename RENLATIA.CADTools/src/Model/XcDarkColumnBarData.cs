/*
 * Holds the drawing data gathered for one dark column: point lists, loop lines and chains of hook
 * bar points in Revit geometry, rebar description strings, bar diameters and maps from points to
 * their text. It has no logic, and each list and dictionary stays null until a caller assigns it.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.CADTools.Model
{
    public class XcDarkColumnBarData
    {
        public string Name { get; set; }

        public List<XYZ> EndPoints { get; set; }

        public List<XYZ> InnerPoints { get; set; }

        public List<Line> Loops { get; set; }

        public List<XYZ> HornsPoints { get; set; }

        public List<XYZ> LongBarPoints { get; set; }

        public List<XYZ> LAndHPoints { get; set; }

        public List<List<XYZ>> HookBars { get; set; }

        public double LongBarRadius { get; set; }

        public string AllLongRebar { get; set; }

        public string StirrupsInfo { get; set; }

        /// <summary>
        /// A whole-number diameter; LongBarRadius is a separate double, and nothing here derives
        /// one from the other.
        /// </summary>
        public int LongBarDiamter { get; set; }

        public int HornsDiameter { get; set; }

        public string Horns { get; set; }

        public string StirrupsType { get; set; }

        public string ReBarJson { get; set; }

        public string BLongRebar { get; set; }

        public string HLongRebar { get; set; }

        public Dictionary<XYZ, string> LongBarPointAndInfo { get; set; }

        public Dictionary<XYZ, string> HornPointAndInfo { get; set; }

        public Dictionary<XYZ, string> LongPointAndInfo { get; set; }
    }
}
