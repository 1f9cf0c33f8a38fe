/*
 * Model on XcUIBaseElem holding an int thickness labelled through XcDisplayName, two sets of X
 * carry, Y carry and closing stirrup strings, and other rebar. It can be built empty or from a
 * Revit element. Private helpers each take an element and return, in turn, an int, a Floor and a
 * category name string.
 */
using System;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-柱帽模型属性
    /// </summary>
    public class XcUIBaseColumnCap : XcUIBaseElem
    {
        public XcUIBaseColumnCap()
        {
            throw new ApplicationException();
        }

        public XcUIBaseColumnCap(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     厚度
        /// </summary>
        [XcDisplayName("厚度(mm)", "0")]
        public int Thickness { get; set; }

        /// <summary>
        /// The fields ending in 2 below repeat the X carry, Y carry and closing stirrup strings as
        /// a second group.
        /// </summary>
        public string XDirectionCarryRebar { get; set; }
        public string YDirectionCarryRebar { get; set; }
        public string CloseStirrupRebar { get; set; }
        public string XDirectionCarryRebar2 { get; set; }
        public string YDirectionCarryRebar2 { get; set; }
        public string CloseStirrupRebar2 { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        [XcDisplayName("其它钢筋", "0")]
        public string OtherStirrup { get; set; }

        private int GetThickness(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        private Autodesk.Revit.DB.Floor GetFloor(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        private string GetCategoryname(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }
    }
}
