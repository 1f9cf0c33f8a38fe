using CADImport;

namespace EntityProperties
{
	internal partial class SolidProperties
	{
		//writes an edited corner back to the solid, to the corner that index names
		private void OnCornerChanged(Point3D value)
		{
			CADSolid solid = (CADSolid)cadObject;
			DPoint corner = new DPoint(value.X, value.Y, value.Z);
			switch (index)
			{
				case 0:
					solid.Point = corner;
					break;
				case 1:
					solid.Point1 = corner;
					break;
				case 2:
					solid.Point2 = corner;
					break;
				case 3:
					solid.Point3 = corner;
					break;
			}
			ObjEntity.cadImage.MyEntities.Loads(cadObject);
		}
	}
}
