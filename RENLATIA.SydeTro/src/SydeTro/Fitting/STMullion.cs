/*
 * A mullion fitting that keeps a width, height, angle and offset as four doubles.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Fitting
{
    public class STMullion : STFitting
    {
        /// <summary>
        /// The setters store values exactly as given, with no range checks and no unit conversion,
        /// and the class never derives one value from another.
        /// </summary>
        private double _CWidth;
        private double _CHeight;
        private double _CAngle;
        private double _COffset;

        public override Category Category
        {
            get { return Category.Mullion; }
        }
        public double CWidth
        {
            get { return this._CWidth; }
            set { this._CWidth = value; }
        }
        public double CHeight
        {
            get { return this._CHeight; }
            set { this._CHeight = value; }
        }

        public double CAngle
        {
            get { return this._CAngle; }
            set { this._CAngle = value; }
        }

        public double COffset
        {
            get { return this._COffset; }
            set { this._COffset = value; }
        }
    }

}
