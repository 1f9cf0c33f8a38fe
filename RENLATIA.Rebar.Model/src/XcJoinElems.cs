/*
 * Sorts a mixed set of Revit elements into walls, structural columns, structural beams, floors and
 * everything else. Wall, Floor and FamilyInstance are separate types, and Column and Beam are
 * distinct structural types. Each input element therefore lands in exactly one list, and
 * duplicates in the input stay duplicated in the output.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量连接元素类
    /// </summary>
    public class XcJoinElems
    {
        #region 构造方法

        /// <summary>
        /// 钢筋算量连接元素类的无参构造函数
        /// </summary>
        public XcJoinElems()
        {
            // The lists start empty rather than null, so callers can add to or iterate any of them
            // at once.
            Walls = new List<Wall>();
            Columns = new List<FamilyInstance>();
            Beams = new List<FamilyInstance>();
            Slabs = new List<Floor>();
            Cts = new List<Element>();
        }
        /// <summary>
        /// 钢筋算量连接元素类的带参构造函数
        /// </summary>
        /// <param name="elems">元素集合</param>
        public XcJoinElems(IEnumerable<Element> elems)
        {
            // elems is enumerated once for each list, so a lazy query passed in is evaluated five
            // times.
            Walls = elems.Where(r => r is Wall).Select(r => r as Wall).ToList();
            Columns = elems.Where(r => r is FamilyInstance && (r as FamilyInstance).StructuralType == StructuralType.Column).Select(r => r as FamilyInstance).ToList();
            Beams = elems.Where(r => r is FamilyInstance && (r as FamilyInstance).StructuralType == StructuralType.Beam).Select(r => r as FamilyInstance).ToList();
            Slabs = elems.Where(r => r is Floor).Select(r => r as Floor).ToList();
            // This is the complement of the four filters above. Family instances of other
            // structural types, such as braces or non-structural instances, end up here, as does
            // any null entry.
            Cts = elems.Where(r => !(r is Wall) && !(r is Floor) && !((r is FamilyInstance) && (((FamilyInstance)r).StructuralType == StructuralType.Beam || ((FamilyInstance)r).StructuralType == StructuralType.Column))).ToList();
        }

        #endregion

        #region 公共属性
        /// <summary>
        /// 梁的集合
        /// </summary>
        public List<FamilyInstance> Beams { get; set; }
        /// <summary>
        /// 墙的集合
        /// </summary>
        public List<Wall> Walls { get; set; }
        /// <summary>
        /// 柱的集合
        /// </summary>
        public List<FamilyInstance> Columns { get; set; }
        /// <summary>
        /// 板的集合
        /// </summary>
        public List<Floor> Slabs { get; set; }
        /// <summary>
        /// 其他元素集合
        /// </summary>
        public List<Element> Cts { get; set; }
        #endregion

    }
}
