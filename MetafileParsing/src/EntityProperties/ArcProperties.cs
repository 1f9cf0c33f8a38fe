using CADImport;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EntityProperties
{
	/// <summary>
	/// Class provides control over a CADArc entity.
	/// </summary>
	internal partial class ArcProperties : EntityPropertyBase
	{
		//Contain a cntral point of the CADArc class entity
		private Point3D point;
		
		internal ArcProperties(CADArc arc)
		{
			cadObject = arc;
			// The grid edits a copy of the center, and OnCenterChanged writes edits back to the
			// arc.
			point = new Point3D(((CADArc)cadObject).Point);
            point.pointer();
            point.ChangeValue +=new PointValueChange(OnCenterChanged);
		}

		//Handles the Center_point property
		/// <summary>
		/// Gets or sets a central point of the arc.
		/// </summary>
		[Description("Gets or sets a central point of the arc.")]
		[Category("Geometry")]
		public Point3D Center_point
		{
			get
			{
				return point;	
			}
			set
			{
				// Copying fields keeps the subscribed instance, so handler links stay valid, and
				// the change is then applied explicitly.
				point.X = value.X;
				point.Y = value.Y;
				point.Z = value.Z;
                OnCenterChanged(value);
			}
		}

		//Handles the Thickness property
		/// <summary>
		/// Gets or sets a line thickness measured along the axis Z for this entity.
		/// </summary>
		[Category("Common")]
		[Description("Gets or sets a line thickness measured along the axis Z for this entity.")]
		public float Thickness
		{
			get
			{
				return RoundFloat(((CADArc)cadObject).ZThick);
			}
			set
			{
				// A negative thickness is silently ignored with no feedback, and zero is allowed.
				if (value >= 0.0f)
				{
					((CADArc)cadObject).ZThick = value;
					ObjEntity.cadImage.MyEntities.Loads(cadObject);					
				}
			}
		}
		//Handles the Start_point property
		/// <summary>
		/// Gets a start point of the arc.
		/// </summary>
		[Description("Gets a start point of the arc.")]
		[Category("Geometry")]
		public Point3D Start_point
		{
			get
			{
				// A new copy is built on each read, so edits made to it in the grid never reach
				// the arc, and this property is display only.
				Point3D pnt = new Point3D(((CADArc)cadObject).StartPoint);
				pnt.pointer();
				return pnt;	
			}
		}
		//Handles the End_point property
		/// <summary>
		/// Gets an end point of the arc.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets an end point of the arc.")]
		public Point3D End_point
		{
			get
			{
				Point3D pnt = new Point3D(((CADArc)cadObject).EndPoint);
				pnt.pointer();
				return pnt;					
			}
		}
		//Handles the Start_angle property
		/// <summary>
		/// Gets or sets a start angle of the arc.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a start angle of the arc.")]
		public double Start_angle
		{
			get
			{
				return RoundDouble(((CADArc)cadObject).StartAngle);
			}
			// The angle is stored as given with no normalization, and the reload then redraws the
			// arc.
			set
			{
				((CADArc)cadObject).StartAngle = value;
				ObjEntity.cadImage.MyEntities.Loads(cadObject);					
			}
		}
		//Handles the End_angle property
		/// <summary>
		/// Gets or sets an end angle of the arc.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets an end angle of the arc.")]
		public double End_angle
		{
			get
			{
				return RoundDouble(((CADArc)cadObject).EndAngle);
			}
			set
			{
				((CADArc)cadObject).EndAngle = value;
				ObjEntity.cadImage.MyEntities.Loads(cadObject);					
			}
		}
		//Handles the Radius property
		/// <summary>
		/// Gets or sets a radius of the arc.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a radius of the arc.")]
		public double Radius
		{
			get
			{
				return RoundDouble(((CADArc)cadObject).Radius);
			}
			set
			{
				// A negative radius is ignored, but zero is accepted and stored.
				if (value >= 0.0)
				{
					((CADArc)cadObject).Radius = value;
					ObjEntity.cadImage.MyEntities.Loads(cadObject);					
				}
			}
		}

	}
}
