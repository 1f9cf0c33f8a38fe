using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EntityProperties
{
	/// <summary>
	/// Class keeps the properties of the CADImport.CADDimension object.
	/// </summary>
	internal partial class DimensionProperties : EntityPropertyBase
	{
		#region Properties
		//contain a control point of the dimension entity
		private CADImport.Point3D controlPoint;
		//handles the Contents property
		/// <summary>
		/// Gets or sets a text of a dimension.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets a text of a dimension.")]
		[System.ComponentModel.Category("Text")]
		public virtual string Contents
		{
			get
			{
				CADImport.CADDimension d = cadObject as CADImport.CADDimension;
				// With no extra data block there is no text to read, so an empty string is shown
				// rather than failing.
				if (d.XDataBlock == null) return string.Empty;
				CADImport.CADEntity ent;
				for (int i = 0; i < d.XDataBlock.Entities.Count; i++)
				{
					ent = d.XDataBlock.Entities[i];
					// Only the first multiline text entity in the block is taken as the
					// dimension's text, and any later ones are ignored.
					if (ent is CADImport.CADMText) return (ent as CADImport.CADMText).Text;
				}
				return string.Empty;
			}
			set
			{
				CADImport.CADDimension d = cadObject as CADImport.CADDimension;
				// With no extra data block the new text is dropped and nothing is written.
				if (d.XDataBlock == null) return;
				CADImport.CADEntity ent;
				CADImport.CADMText mt;
				for (int i = 0; i < d.XDataBlock.Entities.Count; i++)
				{
					ent = d.XDataBlock.Entities[i];
					if (ent is CADImport.CADMText)
					{
						mt = ent as CADImport.CADMText;
						mt.Text = value;
						// Only the changed text entity is reloaded, and the extents are then
						// recomputed because the new text can change the drawing's bounds.
						CADImport.ObjEntity.cadImage.MyEntities.Loads(mt);
						CADImport.ObjEntity.cadImage.GetExtents();                        
						// Only the first multiline text entity is changed, which matches the
						// getter.
						return;
					}
				}
			}

		}
		//handles the Color property			
		/// <summary>
		/// Gets or sets a color of an entity.
		/// </summary>
		[Description("Gets or sets a color of an entity.")]
		[Category("Common")]
		public override System.Drawing.Color Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				CADImport.CADDimension d = cadObject as CADImport.CADDimension;
				d.Color = value;
				// The dimension's own color is set before this check, so it changes even when
				// there is no block to recolor.
				if (d.XDataBlock == null) return;
				CADImport.CADEntity ent;
				// Every entity in the block takes the new color and is reloaded one by one, so the
				// parts drawn from the block match the dimension.
				for (int i = 0; i < d.XDataBlock.Count; i++)
				{
					ent = d.XDataBlock.Entities[i];
					ent.Color = value;
					CADImport.ObjEntity.cadImage.MyEntities.Loads(ent);
				}

			}
		}
		#endregion
		internal DimensionProperties(CADImport.CADDimension dimension)
		{
			cadObject = dimension;
			// The grid edits a copy of the control point, and changes come back through
			// ChangeValue.
			controlPoint = new CADImport.Point3D(dimension.ControlPoint);
			controlPoint.pointer();
			controlPoint.ChangeValue += new CADImport.PointValueChange(OnControlPointChanged);
		}
		/// <summary>
		/// Gets or sets a control point of the dimension.
		/// </summary>
		[Category("Geometry")]
		[Description("Gets or sets a control point of the dimension.")]
		public CADImport.Point3D Control_point
		{
			get
			{
				return controlPoint;
			}
			set
			{
				controlPoint.X = value.X;
				controlPoint.Y = value.Y;
				controlPoint.Z = value.Z;
				// The copy is updated field by field so the instance the grid holds, with its
				// handler, stays in place before the change is pushed to the entity.
				OnControlPointChanged(value);
			}
		}
	}
}
