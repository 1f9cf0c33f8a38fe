/*
 * A wall sweep fitting that keeps a sweep length, a sweep offset and a wall offset as doubles,
 * plus a wall orientation.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    public class STWallSweep: STFitting
    {
        private double _WallSweepLength;
        private double _WallSweepOffset;
        private double _WallOffset;
        /// <summary>
        /// The orientation is held as a GePoint3d, not as a direction, and like the other values it
        /// is stored as given without normalising or checking.
        /// </summary>
        private GePoint3d _WallOrientation;

        public override Category Category
        {
            get { return Category.WallSweep; }
        }
        public double WallSweepLength
        {
            get { return this._WallSweepLength; }
            set { this._WallSweepLength = value; }
        }
        public double WallSweepOffset
        {
            get { return this._WallSweepOffset; }
            set { this._WallSweepOffset = value; }
        }
        public double WallOffset
        {
            get { return this._WallOffset; }
            set { this._WallOffset = value; }
        }
        public GePoint3d WallOrientation
        {
            get { return this._WallOrientation; }
            set { this._WallOrientation = value; }
        }
    }
}
