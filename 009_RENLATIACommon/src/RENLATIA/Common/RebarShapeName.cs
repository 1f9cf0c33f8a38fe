using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// A shape name of the bar-shape library.
    /// </summary>
    public class RebarShapeName
    {
        public Guid Id { get; set; }

        /// <summary>
        /// The shape's id, which element rows keep as BarTypeShapeId.
        /// </summary>
        public Guid ShapeId { get; set; }

        /// <summary>
        /// The shape's name, e.g. "L形".
        /// </summary>
        public string ShapeName { get; set; }
    }
}
