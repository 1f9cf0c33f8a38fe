/*
 * Chooses the factory for an element: columns go to XcColumnInfoFactory, slab, raft, foundation
 * and stair families go to XcSlabInfoFactory, and walls go to XcWallInfoFactory. The choice
 * combines the category's display name with family checks on the element's type. It returns null
 * when nothing matches.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using RENLATIA.Rebar.Ele;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Pub;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcElemInfoFactory
    {
        public static IXcElemFactory GetElemData(Element elem)
        {
            // A missing category gives an empty name, which matches none of the names tested
            // below.
            var categoryName = elem?.Category?.Name ?? string.Empty;
            var hasBq = XcUtility.HasBq(elem);

            ElementId typeId = elem.GetTypeId();

            Document doc = elem.Document;
            Element elementType = doc.GetElement(typeId);
            // Walls and floors have system types that are not FamilySymbol, so for them eleType is
            // null when passed to the family checks.
            FamilySymbol eleType = (elementType as FamilySymbol);
            bool isColumnFamily = XcElementUtil.IsColumnFamily(eleType);
            bool isColumn = XcElementUtil.IsColumn(elem);

            // The column test runs first and returns at once, so a column never reaches the slab
            // or wall tests.
            if (isColumn && isColumnFamily)
            {
                return new XcColumnInfoFactory(elem);
            }
            var isSlab = XcElementUtil.IsSlabFamily(eleType);
            var isRaftSlab = XcElementUtil.IsRaftSlabFamily(eleType);
            var isIndependent = XcElementUtil.IsIndependentFamily(eleType);
            var isStrip = XcElementUtil.IsStripFamily(eleType);
            var isCushion = XcElementUtil.IsCushionFamily(eleType);
            var isPile = XcElementUtil.IsPileFamily(eleType);
            var isStair = XcElementUtil.IsStairFamily(eleType);//楼梯
            var isStairLandings = XcElementUtil.IsStairLandingsFamily(eleType);//楼梯板
            // Category names are compared as exact display strings; several family kinds under
            // "结构基础" share the slab factory.
            if ((categoryName == "楼板" && isSlab)
                || ((categoryName == "筏板" || categoryName == "结构基础") && isRaftSlab)
                || (categoryName == "结构基础" && isIndependent)
                || (categoryName == "结构基础" && isStrip)
                || (categoryName == "结构基础" && isCushion)
                || (categoryName == "结构基础" && isPile)
                || (categoryName == "结构楼梯" && isStair)
                || (categoryName == "结构基础" && isStairLandings)
              )
            {
                return new XcSlabInfoFactory(elem);
            }
            // A missing height-type parameter makes the ?. chain null and skips the wall factory.
            if (categoryName == "墙" &&
                elem.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE)?.AsElementId() != null)
            {
                return new XcWallInfoFactory(elem);
            }
            // Callers get null for any element no factory handles.
            return null;
        }
    }
}
