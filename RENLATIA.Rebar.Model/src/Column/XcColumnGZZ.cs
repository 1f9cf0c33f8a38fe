/*
 * A column type built on XcBaseColumn and IXcColumn.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcColumnGZZ :  XcBaseColumn,IXcColumn
    {
        public XcColumnGZZ()
        {
        }

        public XcColumnGZZ(Element column)
        {
        }

        /// <summary>
        /// The argument is a FamilyInstance, so C# picks the base constructor taking
        /// FamilyInstance, not the Element one that reads levels and offsets.
        /// </summary>
        public XcColumnGZZ(FamilyInstance column, UI.ElemData.Model.XcUIBaseColumn xcElem) : base(column, xcElem)
        {
        }
       
    }
  
}
