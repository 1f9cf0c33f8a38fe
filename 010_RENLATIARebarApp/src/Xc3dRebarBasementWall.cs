#region NameSpaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

#endregion

namespace RENLATIA.Rebar.App
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dRebarBasementWall : XcBaseApp
    {
        /// <summary>
        /// Returns the elevation of the wall's associated level. The wall's own base offset is not
        /// read.
        /// </summary>
        private double GetWallBaseOffset(Autodesk.Revit.DB.Wall wall)
        {
            // LevelId must resolve to a Level, or level is null and the next line throws.
            Level level = _doc.GetElement(wall.LevelId) as Level;
            return level.Elevation;
        }
    }
}
