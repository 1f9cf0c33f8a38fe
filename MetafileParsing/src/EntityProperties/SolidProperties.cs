using CADImport;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EntityProperties
{
	/// <summary>
	/// Solid object provides an access for viewing and modifying CADSolid object properties in the CAD image.
	/// </summary>
	internal partial class SolidProperties : EntityPropertyBase
	{
		//contains a point index(0 to 3)
		private short index;
		//contains  a coordinates of each solid point
		private Point3D[] point;
		/// <summary>
		/// Constructor of the class.
		/// </summary>
		/// <param name="cds"> CADSolid object </param>

		internal SolidProperties(CADSolid cds)
		{
			cadObject = cds;
			// Four copies matching Point to Point3 let each corner be edited separately in the
			// grid.
			point = new Point3D[4];
			
			point[0] = new Point3D(((CADSolid)cadObject).Point);
            point[0].pointer();
			
			point[1] = new Point3D(((CADSolid)cadObject).Point1);
			point[1].pointer();

			point[2] = new Point3D(((CADSolid)cadObject).Point2);
			point[2].pointer();

			point[3] = new Point3D(((CADSolid)cadObject).Point3);
			point[3].pointer();

			// All four corners share one handler, so the handler alone cannot tell which corner
			// changed.
			for (int i = 0; i < 4; i++)
			{
                point[i].ChangeValue += new PointValueChange(OnCornerChanged);
			}
		}
		/// <summary>
		/// Gets or sets the first corner of the solid.
		/// </summary>
		[Description("Gets or sets a first corner of the solid.")]
		[Category("Geometry")]
		public Point3D Corner1
		{
			get
			{
				return point[0];
			}
			set
			{
				// The index is set before the fields are copied so OnCornerChanged knows which
				// corner to write back.
				index = 0;
				// Fields are copied into the existing instance so the handler subscription made in
				// the constructor stays attached.
				point[0].X = value.X;
				point[0].Y = value.Y;
				point[0].Z = value.Z;
                OnCornerChanged(value);
			}
		}
		/// <summary>
		/// Gets or sets a second corner of the solid.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a second corner of the solid.")]
		public Point3D Corner2
		{
			get
			{
				return point[1];
			}
			set
			{
				index = 1;
				point[1].X = value.X;
				point[1].Y = value.Y;
				point[1].Z = value.Z;
                OnCornerChanged(value);
			}
		}
		/// <summary>
		/// Gets or sets the third corner of the solid.
		/// </summary>
		[Description("Gets or sets a third corner of the solid.")]
		[Category("Geometry")]
		public Point3D Corner3
		{
			get
			{
				return point[2];
			}
			set
			{
				index = 2;
				point[2].X = value.X;
				point[2].Y = value.Y;
				point[2].Z = value.Z;
                OnCornerChanged(value);
			}
		}
		/// <summary>
		/// Gets or sets the fourth corner of the solid. 
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a fourth corner of the solid.")]
		public Point3D Corner4
		{
			get
			{
				return point[3];
			}
			set
			{
				index = 3;
				point[3].X = value.X;
				point[3].Y = value.Y;
				point[3].Z = value.Z;
                OnCornerChanged(value);
			}
		}
	}
}
