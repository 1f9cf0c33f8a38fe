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

        /// <summary>
        /// Where the shape's parameter texts stand on its picture: "#"-separated left and top
        /// pairs in hundredths, in the order of the parameters.
        /// </summary>
        public string TextPos { get; set; }
    }
}
