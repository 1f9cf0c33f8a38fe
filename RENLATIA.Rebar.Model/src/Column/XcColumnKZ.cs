/*
 * A column type with every member from XcBaseColumn; both constructors run only the empty base
 * constructor, so callers set all values.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcColumnKZ : XcBaseColumn,IXcColumn
    {
        public XcColumnKZ()
        {
        }

        public XcColumnKZ(Element column)
        {
        }
    }
  
}
