/*
 * A column type built on XcBaseColumn and IXcColumn; no constructor here chains to a base
 * constructor with arguments.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcColumnKJ : XcBaseColumn,IXcColumn
    {
        public XcColumnKJ()
        {
        }

        public XcColumnKJ(Element elem)
        {
          

        }

        /// <summary>
        /// Unlike XcColumnAZ, this does not chain to base(elem, myElem), so levels and offsets are
        /// not read here.
        /// </summary>
        public XcColumnKJ(Element elem,UI.ElemData.Model.XcUIBaseColumn myElem)
        {

        }
    }
}
