/*
 * Models a section that varies from a start section to an end section over VarLength. Its Width
 * and Height are the larger of the two ends' values, and the specification text is built from
 * them.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("变截面")]
    public class NonprismaticSection : SectionBase
    {
        private SectionBase _StartSection;

        private SectionBase _EndSection;

        private double _VarLength;

        private int _LengthType;

        public override double Width
        {
            // Ties take the end section's value; both ends must be set, as each getter reads both.
            get { return (this.StartSection.Width <= this.EndSection.Width) ? this.EndSection.Width : this.StartSection.Width; }
        }

        public override double Height
        {
            get { return (this.StartSection.Height <= this.EndSection.Height) ? this.EndSection.Height : this.StartSection.Height; }
        }

        public SectionBase StartSection
        {
            get { return this._StartSection; }
            set { this._StartSection = value; }
        }

        public SectionBase EndSection
        {
            get { return this._EndSection; }
            set { this._EndSection = value; }
        }

        public double VarLength
        {
            get { return this._VarLength; }
            set { this._VarLength = value; }
        }

        public int LengthType
        {
            get { return this._LengthType; }
            set { this._LengthType = value; }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.NonprismaticSection; }
        }

        public override string TypeName
        {
            get { return "变截面"; }
        }

        public override string Specification
        {
            // Example: ends of 300 × 600 and 400 × 500 give B400H600.
            get { return string.Format("B{0:0}H{1:0}", this.Width, this.Height); }
        }

        public NonprismaticSection()
        {
            // Both ends point to one rectangle, so a change made through StartSection also shows
            // at EndSection until one of them is assigned a new section.
            this.StartSection = new SectionRectangle();
            this.EndSection = this.StartSection;
            this.VarLength = 1000.0;
            this.LengthType = 0;
        }
    }
}
