/*
 * A column type taking all members and join lookups from XcBaseColumn; only the two-argument
 * constructor reads levels and offsets, through the base constructor.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcColumnAZ : XcBaseColumn,IXcColumn
    {
        public XcColumnAZ()
        {
        }

        public XcColumnAZ(Element column)
        {
        }

        public XcColumnAZ(Element column, UI.ElemData.Model.XcUIBaseColumn xcElem) : base(column, xcElem)
        {
        }
    }
}
