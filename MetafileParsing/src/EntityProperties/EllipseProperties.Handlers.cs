using CADImport;

namespace EntityProperties
{
	internal partial class EllipseProperties
	{
		//writes an edited center back to the ellipse
		private void OnCenterChanged(Point3D value)
		{
			((CADEllipse)cadObject).Point = new DPoint(value.X, value.Y, value.Z);
			ObjEntity.cadImage.MyEntities.Loads(cadObject);
		}

		//writes an edited end of the major axis back to the ellipse
		private void OnRadialPointChanged(Point3D value)
		{
			((CADEllipse)cadObject).RadPt = new DPoint(value.X, value.Y, value.Z);
			ObjEntity.cadImage.MyEntities.Loads(cadObject);
		}
	}
}
