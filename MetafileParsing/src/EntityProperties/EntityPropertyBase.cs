using System;
using System.ComponentModel;
using CADImport;

namespace EntityProperties
{
	/// <summary>
	/// Base of the classes that show the properties of one entity of the CAD image in a property
	/// grid and write edits back to it.
	/// </summary>
	internal class EntityPropertyBase
	{
		/// <summary>
		/// Values are shown rounded to this many decimals.
		/// </summary>
		private const int Decimals = 4;
		//the entity whose properties are shown
		protected CADEntity cadObject;

		/// <summary>
		/// Gets or sets a color of an entity.
		/// </summary>
		[Description("Gets or sets a color of an entity.")]
		[Category("Common")]
		public virtual System.Drawing.Color Color
		{
			get
			{
				return cadObject.Color;
			}
			set
			{
				cadObject.Color = value;
				ObjEntity.cadImage.MyEntities.Loads(cadObject);
			}
		}

		protected static float RoundFloat(float value)
		{
			return (float)Math.Round(value, Decimals);
		}

		protected static double RoundDouble(double value)
		{
			return Math.Round(value, Decimals);
		}
	}
}
