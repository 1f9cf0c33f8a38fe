/*
 * Finds a Revit wall from a CAD table's level name and wall number. The level is picked by exact
 * name from the given list; then the walls of that level's document are searched for one whose
 * "墙编号" text equals the number and whose base constraint is that level.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.CADEx
{
    /// <summary>
    /// 由CAD表格中的编号找模型中的构件
    /// </summary>
    public static class xcCADElementHelper
    {
        /// <summary>
        /// 标高名为 level（levels 之一）、墙编号为 wallNum 的墙，没有时为 null；path 为表格数据所在的文件夹，不参与查找
        /// </summary>
        public static Wall GetCADWall(string level, string wallNum, string path, List<Level> levels)
        {
            // When several levels share the name, the first one is used; an unknown name returns
            // null at once.
            var baseLevel = levels.FirstOrDefault(o => o.Name == level);
            if (baseLevel == null) return null;
            return new FilteredElementCollector(baseLevel.Document).OfClass(typeof(Wall)).Cast<Wall>()
                .FirstOrDefault(o => o.LookupParameter("墙编号")?.AsString() == wallNum
                    && o.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT)?.AsElementId() == baseLevel.Id);
        }
    }
}
