// Stand-in of the CAD import library's ellipse entity (the library is not served): only what the project calls.
using System;

namespace CADImport
{
    /// <summary>An ellipse about Point; RadPt is the end of its major axis, relative to Point.</summary>
    public class CADEllipse : CADArc
    {
        public DPoint RadPt { get; set; }

        /// <summary>The minor axis over the major axis.</summary>
        public double Ratio { get; set; }

        /// <summary>The length of the major (half) axis.</summary>
        public new double Radius
        {
            get { return Math.Sqrt(RadPt.x * RadPt.x + RadPt.y * RadPt.y + RadPt.z * RadPt.z); }
        }

        public override EntityType EntType
        {
            get { return EntityType.Ellipse; }
        }
    }
}
