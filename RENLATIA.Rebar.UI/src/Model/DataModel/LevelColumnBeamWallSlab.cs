/*
 * Groups Revit elements into column, beam, wall and slab lists, and pairs a column rebar option
 * with a masonry reinforcement option in one calculation settings model. Both types only hold
 * data.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// None of the four lists is created here, so each one stays null until a caller assigns it.
    /// </summary>
    public class LevelColumnBeamWallSlab
    {
        /// <summary>
        /// 柱
        /// </summary>
        public List<Element> Columns { get; set; }
        /// <summary>
        /// 梁
        /// </summary>
        public List<Element> Beams
        {
            get;
            set;
        }
        /// <summary>
        /// 墙
        /// </summary>
        public List<Element> Walls
        {
            get;
            set;
        }

        /// <summary>
        /// 板
        /// </summary>
        public List<Element> Slabs { get; set; }
    }

    /// <summary>
    /// 计算设置属性——柱
    /// </summary>
    public class XcCalPropertyColumnModel : XcCalValueChange
    {
        /// <summary>
        /// 钢筋选项
        /// </summary>
        public XcCalColumnAndWallColumn Column
        {
            get;
            set;
        }
        /// <summary>  
        /// 砌体加筋
        /// </summary>  
        public XcCalMasonryStr CalMasonryStr
        {
            get;
            set;
        }
    }

}
