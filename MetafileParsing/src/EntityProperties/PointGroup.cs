/*
 * Pairs a numeric value and complex-type code with a nested collection of point lists, which
 * Dispose releases.
 */
using System;
using CADImport;
namespace EntityProperties {
    internal class PointGroup : IDisposable {
        public byte ComplexType;
        public double Value;
        public CADCollection < CADCollection <DPoint> > Points;

        public PointGroup(double value) {
            Points = new CADCollection< CADCollection <DPoint>>();
            Value = value;
            ComplexType = 0;
        }

        public void Dispose() {
            CADConst.DisposeObject(Points);
            // Points is null after disposal, so any later access to its items throws.
            Points = null;
        }
    }
}
