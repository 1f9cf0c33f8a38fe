using CADImport;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EntityProperties
{
	/// <summary>
	/// Class provides control over the ellipse object.
	/// </summary>
	internal partial class EllipseProperties : EntityPropertyBase
	{
		//keeps a central Point of Ellipse
		private  Point3D center;
		//keeps the end point of the major axis of the Ellipse
		private Point3D radPoint;

		internal EllipseProperties(CADEllipse elp)
		{
			cadObject = elp;
			// The center and the radial point are copies with their own change handlers, so an
			// edit to either one in the grid is written back to the ellipse.
			center = new Point3D(elp.Point);
			center.pointer();
			center.ChangeValue+=new PointValueChange(OnCenterChanged);
			
			radPoint = new Point3D(elp.RadPt);
			radPoint.pointer();
			radPoint.ChangeValue+=new PointValueChange(OnRadialPointChanged);
		}

		//handles the Center_point poperty
		/// <summary>
		/// Gets or sets the central point of the ellipse.
		/// </summary>
		[Description("Gets or sets the central point of the ellipse.")]
		[Category("Geometry")]
		public Point3D Center_point
		{
			get
			{
				return center;
			}
			set
			{
				// Copying fields keeps the same instance, so the subscribed handler stays
				// attached, and the change is then pushed explicitly.
				center.X = value.X;
				center.Y = value.Y;
				center.Z = value.Z;
				OnCenterChanged(value);	
			}
		}
		//handles the Radial_point poperty
		/// <summary>
		/// Gets or sets the end point of the ellipse's major axis 
		/// relativaly to the ellipse's center point.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets the end point of the ellipse's major axis relativaly to the ellipse's center point.")]
		public Point3D Radial_point
		{
			get
			{
				return radPoint;
			}
			set
			{
				// The value is relative to the center, so moving the center does not change this
				// point.
				radPoint.X = value.X;
				radPoint.Y = value.Y;
				radPoint.Z = value.Z;
				OnRadialPointChanged(value);						
			}
		}
		//handles the Start_angle property
		/// <summary>
		/// Gets or sets an angle between axis X and the 
		/// line connecting the central point and the
		/// start point of the ellipse. 
		/// </summary>
		[Description("Gets or sets an angle between axis X and the line connecting the central point and the start point of the ellipse.")]
		[Category("Geometry")]
		public double Start_angle
		{
			get
			{
				// The displayed value is rounded, so reading and writing it back unchanged can
				// slightly alter the stored angle.
				return RoundDouble(((CADEllipse)cadObject).StartAngle);
			}
			set
			{
				((CADEllipse)cadObject).StartAngle = value;
				// Every geometry change is followed by a reload so the drawn ellipse is rebuilt
				// from the new value.
				ObjEntity.cadImage.MyEntities.Loads(cadObject);					
			}
		}
		//handles the End_angle property
		/// <summary>
		/// Gets or sets an angle between axis X and the 
		/// line connecting the central point and the 
		/// end point of the ellipse. 
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets an angle between axis X and the line connecting the central point and the end point of the ellipse.")]
		public double End_angle
		{
			get
			{
				return RoundDouble(((CADEllipse)cadObject).EndAngle);
			}
			set
			{
				((CADEllipse)cadObject).EndAngle = value;
				ObjEntity.cadImage.MyEntities.Loads(cadObject);					
			}
		}
		//handles the Ratio property
		/// <summary>
		/// Gets or sets a ratio between the minor axis 
		/// and the major axis of the ellipse.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a ratio between the minor axis and the major axis of the ellipse.")]
		public double Ratio
		{
			get
			{
				return RoundDouble(((CADEllipse)cadObject).Ratio);
			}
			// The value is passed on without any range check.
			set
			{
				((CADEllipse)cadObject).Ratio = value;
				ObjEntity.cadImage.MyEntities.Loads(cadObject);					
			}
		}
		//handles the Radius property
		/// <summary>
		/// Gets a length of the ellipse's major axis.
		/// </summary>
		[Description("Gets a length of the ellipse's major axis.")]
		[Category("Geometry")]
		public double Radius
		{
			// This is read only because the length follows from the radial point, and it changes
			// only through Radial_point.
			get
			{	
				return RoundDouble(((CADEllipse)cadObject).Radius);
			}
		}
		//handles the Thickness property
		/// <summary>
		/// Gets or sets a line thickness measured along the axis Z for this entity.
		/// </summary>
		[Category("Common")]
		[Description("Gets or sets a line thickness measured along the axis Z for this entity.")]
		public float Thickness
		{
			get
			{
				return RoundFloat(((CADEllipse)cadObject).ZThick);
			}
			set
			{
				// A negative thickness is silently ignored, and zero is accepted.
				if (value >= 0.0f)
				{
					((CADEllipse)cadObject).ZThick = value;
					ObjEntity.cadImage.MyEntities.Loads(cadObject);					
				}
			}
		}
	}
}
