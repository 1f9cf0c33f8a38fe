/*
 * Wraps Revit picking and document queries for the CAD tools. It covers picking a linked or
 * imported CAD and one of its layers, toggling layer visibility in the active view, and finding or
 * creating wall and floor types that match a size and concrete grade. It also reads a solid or a
 * planar face from geometry. The pick chain runs PickCadImport for the instance, its file path and
 * accumulated transform, then GetLayer for a second pick on the same instance. The wrappers turn
 * Esc, raised as OperationCanceledException, into null. The type builders open their own
 * transactions, so they must be called while no other transaction is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools.Utils
{
    /// <summary>
    /// Revit的Api相关操作
    /// </summary>
    partial class XcRevitApiUtil
    {
        #region - 公共方法 -
        /// <summary>
        /// 选择一个专业模型中的图元
        /// </summary>
        /// <returns>是否选取成功</returns>
        [Arthas]
        internal static bool PickOneLinkElem(Document revitDoc, out ElementId elementId)
        {
            // Any exception from PickObject, Esc included, is reported as false with elementId
            // null.
            UIDocument revitUIDoc = new UIDocument(revitDoc);
            elementId = null;
            //1.单选模型元素
            Reference reference;
            try
            {
                reference = revitUIDoc.Selection.PickObject(ObjectType.LinkedElement, "选择一个CAD导入,may be a 3DModel");
            }
            catch (Exception)
            {
                elementId = null;
                return false;
            }//用户取消了请求。
            // LinkedElementId is the element's id inside the linked document, not in revitDoc.
            elementId = reference.LinkedElementId;
            return true;
        }
        /// <summary>
        /// 选择一个导入的CAD，得到其文件路径与变换（图纸坐标到模型坐标）
        /// </summary>
        /// <returns>选中的CAD导入；按 Esc 时抛出 OperationCanceledException</returns>
        internal static ImportInstance PickCadImport(Document revitDoc, out string filePath, out Transform transform)
        {
            // XcLinkElemPickFilter limits what can be picked. The result is cast directly to
            // ImportInstance, so anything else that gets through throws here.
            var reference = new UIDocument(revitDoc).Selection.PickObject(ObjectType.Element, new XcLinkElemPickFilter(), "选择一个导入的CAD");
            var instance = (ImportInstance)revitDoc.GetElement(reference);
            filePath = XcCadUtils.GetLinkCadFilePath(revitDoc, instance.Id);
            // With isTotal true the transforms of any enclosing family instances are composed,
            // mapping the import's drawing coordinates into model coordinates.
            transform = GetInstanceTrf(instance, true);
            return instance;
        }
        /// <summary>
        /// 选择一个导入的CAD，得到其文件路径；按 Esc 时为 null
        /// </summary>
        internal static string PickCadFilePath(Document revitDoc)
        {
            try
            {
                // Only cancellation is caught; other exceptions from the pick propagate to the
                // caller.
                PickCadImport(revitDoc, out var filePath, out _);
                return filePath;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }
        /// <summary>
        /// 选择一个导入的CAD，再在其上选择一个图层
        /// </summary>
        /// <returns>图层名；用户取消时为 null</returns>
        internal static string PickCadLayer(Document revitDoc, string tips, out string filePath, out Transform transform)
        {
            try
            {
                // If the second pick is cancelled, GetLayer catches it itself and returns null,
                // while filePath and transform stay set from the first pick.
                var instance = PickCadImport(revitDoc, out filePath, out transform);
                return GetLayer(revitDoc, instance.Id, tips);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                filePath = null;
                transform = null;
                return null;
            }
        }
        [Arthas]
        internal static Transform GetInstanceTrf(Autodesk.Revit.DB.Instance inst, bool isTotal)
        {
            // Recurses through SuperComponent. The parent's total transform is multiplied on the
            // left, so the nested instance's own transform is applied first. Anything that is not
            // a nested FamilyInstance, an ImportInstance for example, returns its own transform.
            Transform transform = inst.GetTransform();

            if (isTotal)
            {
                Transform totalTrf = transform;
                var superInstance = (inst as FamilyInstance)?.SuperComponent as Autodesk.Revit.DB.Instance;
                if (superInstance != null)
                {
                    totalTrf = GetInstanceTrf(superInstance, isTotal).Multiply(transform);
                }
                return totalTrf;
            }
            else
            {
                return transform;
            }
        }
        [Arthas]
        public static string GetLayer(Document rvtDoc, ElementId linkId, string tips)
        {
            // An invalid id shows a dialog and returns null without starting a pick.
            if (linkId == ElementId.InvalidElementId)
            {
                TaskDialog.Show("提示", $"{tips}选择的CAD未导入，请导入后再试。");
                return default;
            }
            var instance = rvtDoc.GetElement(linkId) as ImportInstance;
            ImportInstanceSelectionFilter instanceSelectionFilter = new ImportInstanceSelectionFilter(instance);
            try
            {
                Reference reference = new UIDocument(rvtDoc).
                    Selection.PickObject(ObjectType.PointOnElement, instanceSelectionFilter, $"在已导入的CAD中选择【可见/不可见】的图层\n{tips}");
                // PointOnElement picks a piece of the import's geometry. The name of that piece's
                // graphics style is returned as the layer name, and any exception, cancellation
                // included, gives null.
                GeometryObject geometryObject = instance.GetGeometryObjectFromReference(reference);
                return instance.Document.GetElement(geometryObject.GraphicsStyleId).Name;
            }
            catch (Exception)
            {
                return default;
            }
        }
        [Arthas]
        public static bool SetLayersVisibility(Document rvtDoc, List<string> layerNames, bool visible)
        {
            Transaction trans = new Transaction(rvtDoc, "Set Visibility");
            trans.Start();
            // Every ImportInstance in the document is scanned, so a layer name shared by several
            // imports is hidden or shown in all of them. Names must match exactly.
            var importInstances = new FilteredElementCollector(rvtDoc)
                .OfClass(typeof(ImportInstance)).Cast<ImportInstance>();
            foreach (ImportInstance importInstance in importInstances)
            {
                foreach (Category importLayer in importInstance.Category.SubCategories)
                {
                    if (layerNames.Contains(importLayer.Name))
                    {
                        // SetCategoryHidden acts on the active view only and takes the inverse of
                        // visible. The method returns true whenever it finishes without an
                        // exception.
                        rvtDoc.ActiveView.SetCategoryHidden(importLayer.Id, !visible);
                    }
                }
            }
            trans.Commit();
            return true;
        }
        [Arthas]
        public static ElementId GetWallType(Document rvtDoc, double width, string concClass)
        {
            // The template is the wall type named exactly "常规 - 200mm". Without it, or without a
            // width parameter, the method returns null.
            var wallType = new FilteredElementCollector(rvtDoc).OfClass(typeof(Autodesk.Revit.DB.WallType))
                .Where(elem => elem is Autodesk.Revit.DB.WallType)
                .Cast<WallType>()
                .Where(elem => elem.Name == "常规 - 200mm").FirstOrDefault();
            if (wallType == null)
            {
                return default;
            }
            var wallTypeId = wallType.Id;
            var defaultWallTypeParam = wallType.get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM);
            if (defaultWallTypeParam == null)
            {
                return default;
            }
            // 判断墙类型中墙宽是否与给定值相同，若没有则复制墙类型来创建新墙类型
            if (defaultWallTypeParam.AsDouble().FeetToMm() != width)
            {
                // If the template's width in millimetres equals width exactly, its id is returned
                // without a transaction. Otherwise helper records whether any material name
                // contains "混凝土"; without one the transaction commits with nothing changed and the
                // template id is returned.
                var helper = new FilteredElementCollector(rvtDoc).
                     OfClass(typeof(Material))
                     .Where(elem => elem.Name.Contains("混凝土")).FirstOrDefault() != null;
                Transaction findOrCreateWallType = new Transaction(rvtDoc, "findOrCreateWallType");
                findOrCreateWallType.Start();
                var FailureHandlingOptions = findOrCreateWallType.GetFailureHandlingOptions();
                FailureHandlingOptions = FailureHandlingOptions.SetFailuresPreprocessor(new XcExceptionRemoverFailuresPreprocessor());
                findOrCreateWallType.SetFailureHandlingOptions(FailureHandlingOptions);
                // The cover type is looked up by "钢筋保护层 " plus the grade. When none exists, the
                // duplicate and edits below are rolled back and null is returned.
                var coverId = GetCoverTypeId(rvtDoc, $"钢筋保护层 {concClass}");
                if (helper)
                {
                    // The name encodes width and grade, e.g. 250 and C30 give "常规250-C30". An
                    // existing type with that name is reused, so repeated calls update it instead
                    // of duplicating it.
                    var name = $"常规{width}-{concClass}";
                    // 查找已有的墙类型，没有则复制创建
                    WallType newWallType_helper = new FilteredElementCollector(rvtDoc)
                        .OfClass(typeof(WallType))
                        .Cast<WallType>()
                        .Where(o => o.Name == name)
                        .FirstOrDefault();
                    if (newWallType_helper == null)
                    {
                        newWallType_helper = wallType.Duplicate(name) as WallType;
                    }
                    // 修改参数值
                    var newWallTypeParam = newWallType_helper.get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM);
                    XcDebug.Debug("修改参数值:" + width + concClass + "; width" + width + "coverId:" + coverId.ToStr());
                    newWallTypeParam.Set(width.MmToFeet());
                    var functionParam = newWallType_helper.get_Parameter(BuiltInParameter.FUNCTION_PARAM);
                    // FUNCTION_PARAM is set to 1. The structural material is the first material
                    // named with both "混凝土" and the grade, or the invalid id when none matches.
                    functionParam.Set(1);
                    newWallType_helper.get_Parameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM).
                        Set(GetFellowConcClass(rvtDoc, concClass));
                    if (coverId != null)
                    {
                        var param = newWallType_helper.get_Parameter(BuiltInParameter.CLEAR_COVER_EXTERIOR);
                        var param1 = newWallType_helper.get_Parameter(BuiltInParameter.CLEAR_COVER_INTERIOR);
                        // One cover type is applied to both the exterior and the interior face.
                        param.Set(coverId);
                        param1.Set(coverId);
                    }
                    else
                    {
                        findOrCreateWallType.RollBack();
                        return default;
                    }
                    wallTypeId = newWallType_helper.Id;
                }
                findOrCreateWallType.Commit();
            }

            return wallTypeId;
        }
        [Arthas]
        internal static ElementId GetCoverTypeId(Document doc, string coverThickness)
        {
            var typeName = coverThickness;
            // Returns null when no cover type name contains coverThickness. Otherwise it returns
            // the first whose name contains both "钢筋保护层" and coverThickness.
            if (!new FilteredElementCollector(doc).
                  OfClass(typeof(RebarCoverType))
                  .Where(elem => elem.Name.Contains(typeName)).Any())
            {
                return null;
            }
            //取得文件中名称匹配的钢筋保护层类型
            var coverType = new FilteredElementCollector(doc)
               .OfClass(typeof(RebarCoverType))
               .Where(elem => elem is RebarCoverType)
               .Where(elem => elem.Name.Contains("钢筋保护层"))
               .Where(elem => elem.Name.Contains(typeName))
               .FirstOrDefault();
            return coverType?.Id;
        }
        /// <summary>
        /// 与混凝土强度等级对应的材质：名称含"混凝土"与该等级的第一个材质，没有时为无效id
        /// </summary>
        private static ElementId GetFellowConcClass(Document rvtDoc, string concClass)
        {
            var material = new FilteredElementCollector(rvtDoc).OfClass(typeof(Material))
                .Where(elem => elem.Name.Contains("混凝土") && elem.Name.Contains(concClass)).FirstOrDefault();
            return material?.Id ?? ElementId.InvalidElementId;
        }
        [Arthas]
        internal static ElementId GetFloorType(Document rvtDoc, Floor floor, string concClass)
        {

            // Unlike walls, the template is the first floor type found, whatever its name. The
            // target thickness comes from the given floor, and a value of zero returns null.
            var floorType = new FilteredElementCollector(rvtDoc).
            OfClass(typeof(Autodesk.Revit.DB.FloorType))
            .Where(elem => elem is Autodesk.Revit.DB.FloorType)
            .Cast<FloorType>()
            .FirstOrDefault();
            if (floorType == null)
            {
                return default;
            }
            var floorTypeId = floorType.Id;

            var width = floor.GetParamValue<double>(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM);
            if (width == 0)
            {
                return default;
            }
            // 判断楼板类型中厚度是否与给定值相同，若没有则复制楼板类型来创建新楼板类型
            if (floorType.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM)
                .AsDouble().FeetToMm() != width)
            {
                // The same rule applies as for walls: a thickness that differs from the
                // template's, with no concrete material present, commits an empty transaction and
                // returns the template's id.
                var helper = new FilteredElementCollector(rvtDoc).
                     OfClass(typeof(Material))
                     .Where(elem => elem.Name.Contains("混凝土")).FirstOrDefault() != null;
                Transaction findOrCreateFloorType = new Transaction(rvtDoc, "findOrCreateFloorType");
                findOrCreateFloorType.Start();
                var FailureHandlingOptions = findOrCreateFloorType.GetFailureHandlingOptions();
                FailureHandlingOptions = FailureHandlingOptions.SetFailuresPreprocessor(new XcExceptionRemoverFailuresPreprocessor());
                findOrCreateFloorType.SetFailureHandlingOptions(FailureHandlingOptions);
                var coverId = GetCoverTypeId(rvtDoc, $"钢筋保护层 {concClass}");
                if (helper)
                {
                    var name = $"常规{width}-{concClass}";
                    // 查找已有的楼板类型，没有则复制创建
                    FloorType newFloorType_helper = new FilteredElementCollector(rvtDoc)
                        .OfClass(typeof(FloorType))
                        .Cast<FloorType>()
                        .Where(o => o.Name == name)
                        .FirstOrDefault();
                    if (newFloorType_helper == null)
                    {
                        newFloorType_helper = floorType.Duplicate(name) as FloorType;
                    }
                    // 修改参数值
                    var newFloorTypeParam = newFloorType_helper.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM);
                    newFloorTypeParam.Set(width.MmToFeet());
                    var functionParam = newFloorType_helper.get_Parameter(BuiltInParameter.FUNCTION_PARAM);
                    functionParam.Set(1);
                    newFloorType_helper.get_Parameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM).
                      Set(GetFellowConcClass(rvtDoc, concClass));
                    if (coverId != null)
                    {
                        // The cover type goes on both top and bottom. Without one the transaction
                        // is rolled back and null is returned.
                        var param = newFloorType_helper.get_Parameter(BuiltInParameter.CLEAR_COVER_TOP);
                        var param1 = newFloorType_helper.get_Parameter(BuiltInParameter.CLEAR_COVER_BOTTOM);
                        param.Set(coverId);
                        param1.Set(coverId);
                    }
                    else
                    {
                        findOrCreateFloorType.RollBack();
                        return default;
                    }
                    floorTypeId = newFloorType_helper.Id;
                }
                findOrCreateFloorType.Commit();

            }
            return floorTypeId;
        }//Find or creat a new floor type
        [Arthas]
        public static void CheckWarnings(object sender, FailuresProcessingEventArgs e)
        {
            // This has the FailuresProcessing handler signature. Warnings are deleted one by one,
            // DeleteAllWarnings then clears any that remain, and processing continues. Errors are
            // left as they are.
            FailuresAccessor fa = e.GetFailuresAccessor();
            foreach (FailureMessageAccessor failure in fa.GetFailureMessages())
            {
                if (failure.GetSeverity() == FailureSeverity.Warning)
                {
                    fa.DeleteWarning(failure);
                }
            }
            fa.DeleteAllWarnings();
            e.SetProcessingResult(FailureProcessingResult.Continue);
        }
        #endregion
        [Arthas]
        public static Solid GetElementSolid<T>(T t) where T : Element
        {
            // Coarse-detail geometry is scanned. Direct solids are collected and the first is
            // returned at the end, but a solid found inside a GeometryInstance is returned at
            // once. So for [Solid A, instance holding Solid B] the result is B. Null means no
            // solid was found.
            var solids = new List<Solid>();
            Options options = new Options();
            options.DetailLevel = ViewDetailLevel.Coarse;
            GeometryElement geo = t.get_Geometry(options);
            foreach (var geoObj in geo)
            {
                if (geoObj is Solid)
                {
                    solids.Add(geoObj as Solid);
                    continue;
                }
                if (geoObj is GeometryInstance)
                {
                    GeometryInstance gi = geoObj as GeometryInstance;
                    geo = gi.GetInstanceGeometry();
                    foreach (var gObj in geo)
                    {
                        if (gObj is Solid)
                        {
                            solids.Add(gObj as Solid);
                            return (gObj as Solid);
                        }
                    }
                }
            }
            return solids.FirstOrDefault();
        }
        [Arthas]
        public static PlanarFace GetPlanarFace(FaceArray faceArray, XYZ normal)
        {
            // Only parallelism to Z is compared, so top and bottom faces are interchangeable. The
            // first planar face whose IsParallel result matches is returned, or null if none
            // does.
            var normalParallelToZ = XcXYZEx.IsParallel(normal, XYZ.BasisZ);
            foreach (Face item in faceArray)
            {
                if (item is PlanarFace)
                {
                    PlanarFace planarFace = item as PlanarFace;
                    XYZ n1 = planarFace.Normal;
                    if (normalParallelToZ == XcXYZEx.IsParallel(n1, XYZ.BasisZ))
                    {
                        return planarFace;
                    }
                }
            }
            return default;
        }
        [Arthas]
        public XcRevitApiUtil()
        {
        }

    }
}
