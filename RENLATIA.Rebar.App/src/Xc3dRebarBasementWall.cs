#region NameSpaces

using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.View;

#endregion

namespace RENLATIA.Rebar.App
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dRebarBasementWall : XcBaseApp
    {
        /// <summary>
        /// The user picks a wall; its bar info is read (GetBasementWallRebar), the window gives the
        /// wall type, and CreateBasementWallRebar makes the bars. Esc or a closed window ends
        /// Cancelled; a wall with no bar info ends Failed.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            Wall wall;
            try
            {
                wall = (Wall)_doc.GetElement(_uiDoc.Selection.PickObject(ObjectType.Element, new XcSelFilter(o => o is Wall), "选择地下室外墙"));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            BasementWallRebar basementWallRebar = GetBasementWallRebar(_doc, wall);
            if (basementWallRebar == null)
            {
                message = "墙没有钢筋信息，请先设置墙的配筋";
                return Result.Failed;
            }
            basementWallRebar.ElemType = ShowWindow();
            if (string.IsNullOrEmpty(basementWallRebar.ElemType))
            {
                return Result.Cancelled;
            }
            return CreateBasementWallRebar(_doc, wall, basementWallRebar);
        }

        /// <summary>
        /// The wall type chosen in the window; null where it was closed without OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ShowWindow()
        {
            var form = new FrmBasementWall();
            form.ShowDialog();
            return form.ObjBseWallRebar.ElemType;
        }

        /// <summary>
        /// The wall's basement bar info from its row of rebar_wall_info: its vertical bars on both
        /// faces, horizontal bars, ties and other bars (as strengthening bars); its width and base
        /// height (GetWallBaseOffset) in millimetres. Null where the wall has no row.
        /// </summary>
        public BasementWallRebar GetBasementWallRebar(Document doc, Wall wall)
        {
            _doc = doc;
            if (!(new XcWallInfoBll(XcRevitGlobleData.GetDBConnectString(doc)).GetModel(wall.Id.IntegerValue) is XcUIWall row))
            {
                return null;
            }
            return new BasementWallRebar
            {
                Width = wall.Width.FeetToMm(), BottomHeight = GetWallBaseOffset(wall).FeetToMm(),
                strOuterRebar = row.VerRebar, strInnerRebar = row.VerRebar, strHorRebar = row.HorRebar, strLacingWire = row.PullBar, strAttachRebar = row.OtherStirrup
            };
        }

        /// <summary>
        /// Makes the wall's bars: the wall service of its type (ElemType) gives the bar data, which
        /// become bars hosted on the wall (hidden where blnHideRebar), their rows recorded
        /// (Xc3dFloorCornerRebar.CreateRebars).
        /// </summary>
        public Result CreateBasementWallRebar(Document doc, Wall wall, BasementWallRebar basementWallRebar)
        {
            basementWallRebar.BsementWallType = (EnumBasementWallType)Enum.Parse(typeof(EnumBasementWallType), basementWallRebar.ElemType);
            var baseWall = new XcBaseWall(wall) { BasementWallRebar = basementWallRebar };
            return Xc3dFloorCornerRebar.CreateRebars(doc, XcWallServiceFactory.Instance(baseWall).GetRebarDatas(), true, basementWallRebar.blnHideRebar);
        }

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
