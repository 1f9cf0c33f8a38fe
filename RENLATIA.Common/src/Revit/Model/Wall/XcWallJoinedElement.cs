/*
 * Base data for an element joined to a wall, extended by XcOSTWallNonNode: its Id, cover thickness
 * and end joined type.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// 相连墙家具或墙柱
    /// </summary>
    public class XcWallJoinedElement
    {
        public ElementId Id { get; set; }
        /// <summary>
        /// 墙柱保护层，无墙家具默认保护层为25*load
        /// </summary>
        public double CoverThickness { get; set; }
        /// <summary>
        /// 柱家具的类型
        /// </summary>
        public XcOSTWallJoinedType EndJoinedType { get; set; }
        /// <summary>
        /// The body is empty, so CoverThickness starts at 0 until a caller sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallJoinedElement()
        {
        }
    }
}
