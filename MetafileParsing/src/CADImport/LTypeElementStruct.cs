using System;
namespace CADImport {
    /// <summary>
    /// Defines the basic structure for a line-type element. The <c>LTypeStruct</c> object represents a line type or a complex line type.<br /><br /> 
    /// A line-type can be composed of one or more line-type elements.<br />    
    /// A line-type element is a basic element of a line-type.<br /><br />
    /// The line-type element is used for creating and defining the complex line-types for CAD documents.
    /// </summary>
    [Serializable()]
    public class LTypeElementStruct : IDisposable, ICloneable {
        /// <summary>
        /// Iternal use only.<br />
        /// Points to the line style (<c>CADStyle</c>) if the element is a shape or a text.<br />
        /// <br />Usually the default value is <b>null</b>. In this case the engine uses the default style "STANDARD" (SHX or TTF).
        /// </summary>
        public CADStyle  Style;
        /// <summary>
        /// Iternal use only.<br />
        /// Defines a handle value for <header>Style</header> (if any line style element is presented).
        /// </summary>
        public ulong StyleHandle;
        /// <summary>
        /// Iternal use only.<br />
        /// Identifies line-type element subtype.<br />
        /// Used by the Import engine.
        /// </summary>
        public byte ComplexType;
        /// <summary>
        /// Defines the dash value of the line-type element that corresponds to the simple straight line in the complex line-type.<br />
        /// Positive value means visible part of the line-type element, negative value means invisible (space) element.<br />
        /// If value is ZERO then it means a point.
        /// </summary>
        public double Dash;
        /// <summary>
        /// Defines the scale value for the line-type element.<br />
        /// Sets from the <c>ItemUnits</c> class.
        /// </summary>
        public double Scale;
        /// <summary>
        /// Defines the rotation angle (in degrees) for the line-type element that corresponds to text or to shape in the complex line-type.
        /// </summary>
        public double Rotation;
        /// <summary>
        /// Defines the X-axis offset value for the line-type element that corresponds to text or to shape in the complex line-type.
        /// </summary>
        public double XOffset;
        /// <summary>
        /// Defines the Y-axis offset value for the linetype element that corresponds to text or to shape in the complex line-type.
        /// </summary>
        public double YOffset;
        /// <summary>
        /// Contains text value if the line-type element is a text element.<br />
        /// </summary>
        public string Text;
        /// <summary>
        /// Internal use only. Contains the AutoCAD ByDisplace value for the each ItemElement
        /// </summary>
        internal ushort Flags;

        /// <summary>
        /// The constructor of the class.
        /// </summary>
        public LTypeElementStruct(double scale) {
            ComplexType = 0;
            Dash = 0.0;
            Scale = 1.0;
            // A zero, negative or NaN scale keeps the default 1.0; for example, 0 or -2 gives
            // Scale 1.0, while 2.5 gives 2.5.
            if (scale > 0) Scale = scale;
            Rotation = 0;
            XOffset = 0.0;
            YOffset = 0.0;
            Text = string.Empty;
            Flags = 0;
            Style = null;
        }

        /// <summary>
        /// Represents a clone of the class.
        /// </summary>
        public object Clone() {
            // Built with scale 1 because every field, Scale included, is overwritten from this
            // instance below.
            LTypeElementStruct clone = new LTypeElementStruct(1);
            clone.ComplexType = ComplexType;
            clone.Dash = Dash;
            clone.Scale = Scale;
            clone.Rotation = Rotation;
            clone.XOffset = XOffset;
            clone.YOffset = YOffset;
            clone.Text = Text;
            clone.Flags = Flags;
            // Style is shared by reference, so the clone and the original point to the same
            // CADStyle object.
            clone.Style = Style;
            return clone;
        }

        /// <summary>
        /// The disposing method.
        /// </summary>
        public void Dispose() {
            // Only drops this element's reference; the CADStyle itself is not disposed, and clones
            // may still point to it.
            Style = null;
        }
    }
}
