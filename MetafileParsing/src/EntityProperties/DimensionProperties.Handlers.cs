using CADImport;

namespace EntityProperties
{
	internal partial class DimensionProperties
	{
		//writes an edited control point back to the dimension
		private void OnControlPointChanged(Point3D value)
		{
			((CADDimension)cadObject).ControlPoint = new DPoint(value.X, value.Y, value.Z);
			ObjEntity.cadImage.MyEntities.Loads(cadObject);
		}
	}
}
