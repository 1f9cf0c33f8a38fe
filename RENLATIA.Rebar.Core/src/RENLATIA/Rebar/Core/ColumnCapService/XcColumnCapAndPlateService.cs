/*
 * Keeps the column cap and plate model passed to its constructor, along with two direction vectors
 * held as state shared within the service.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnCapService
{
    public partial class XcColumnCapAndPlateService : IXcColumnCapServiceFactory
    {
        XcColumnCapAndPlate _xcolumncapandplate;
        XYZ xDirection, yDirection;

        public XcColumnCapAndPlateService(XcColumnCapAndPlate columncap)
        {
            _xcolumncapandplate = columncap;
        }
    }
}
