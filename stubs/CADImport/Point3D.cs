// Stand-in of the CAD import library's editable point (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>
    /// A copy of an entity's point that a property grid edits. Once pointer() has tied it to the
    /// entity, each change of a coordinate raises ChangeValue, so the change can be written back.
    /// </summary>
    public class Point3D
    {
        private double x;
        private double y;
        private double z;
        private bool isPointer;

        public event PointValueChange ChangeValue;

        public Point3D(DPoint point)
        {
            x = point.x;
            y = point.y;
            z = point.z;
        }

        /// <summary>Ties the copy to the entity's point: coordinate changes are reported from now on.</summary>
        public void pointer()
        {
            isPointer = true;
        }

        public double X
        {
            get { return x; }
            set { x = value; Changed(); }
        }

        public double Y
        {
            get { return y; }
            set { y = value; Changed(); }
        }

        public double Z
        {
            get { return z; }
            set { z = value; Changed(); }
        }

        private void Changed()
        {
            if (isPointer && ChangeValue != null)
                ChangeValue(this);
        }
    }
}
