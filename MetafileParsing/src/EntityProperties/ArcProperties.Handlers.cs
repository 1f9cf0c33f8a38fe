using CADImport;

namespace EntityProperties
{
	internal partial class ArcProperties
	{
		//writes an edited center back to the arc
		private void OnCenterChanged(Point3D value)
		{
			((CADArc)cadObject).Point = new DPoint(value.X, value.Y, value.Z);
			ObjEntity.cadImage.MyEntities.Loads(cadObject);
		}
	}
}
