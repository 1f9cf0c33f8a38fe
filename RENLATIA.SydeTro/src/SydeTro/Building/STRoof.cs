/*
 * Models a roof with a material, a section kept as an object and as a name, a thickness, an
 * elevation, an optional crease curve and a list of sloped edges. _SectionBase is NonSerialized
 * and Section is ignored by XML and SOAP, so the section's identity travels in SectionName, which
 * UpdateSectionName refreshes. SetEdges keeps a single managed edge and creates the collection or
 * the first edge when needed.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Building
{
	public class STRoof : STModelObject, ISectionElement
	{
		private MaterialBase _Material;

		private string _SectionName;

		[NonSerialized]
		private SectionBase _SectionBase;

		private ControledObservableCollection<STRoofEdge> _STRoofEdges;

		public override Category Category { get; } = Category.Roof;

		public MaterialBase Material
		{
			get { return this._Material; }
			set { this._Material = value; }
		}

		public string SectionName
		{
			get { return this._SectionName; }
			set { this._SectionName = value; }
		}

		[XmlIgnore]
		[SoapIgnore]
		public virtual SectionBase Section
		{
			get { return this._SectionBase; }
			set { this._SectionBase = value; }
		}

		void ISectionElement.UpdateSectionName()
		{
			// A null Section yields an empty name rather than null.
			this.SectionName = this.Section == null ? string.Empty : this.Section.Name;
		}

		public double BottomElevation { get; set; }

		public double Thickness { get; set; }

		public double BottomOffset { get; set; }

		public LongBase Crease { get; set; }

		public ControledObservableCollection<STRoofEdge> Edges
		{
			get { return this._STRoofEdges; }
			set { this._STRoofEdges = value; }
		}

		public STRoof()
		{
		}

		/// <summary>
		/// Only the first edge is written. With Edges null it creates the list and one edge, with
		/// an empty list it adds one edge, and otherwise it updates Edges[0] in place. Any later
		/// edges are left untouched, and the edge it worked on is returned in every case.
		/// </summary>
		public STRoofEdge SetEdges(LongBase curve, double sloopAngle)
		{
			STRoofEdge roofEdge;
			if (this.Edges == null)
			{
				ControledObservableCollection<STRoofEdge> controledObservableCollection = new ControledObservableCollection<STRoofEdge>();
				this.Edges = controledObservableCollection;
				roofEdge = new STRoofEdge(curve, sloopAngle);
				controledObservableCollection.Add(roofEdge);
			}
			else if (this.Edges.Count == 0)
			{
				roofEdge = new STRoofEdge(curve, sloopAngle);
				this.Edges.Add(roofEdge);
			}
			else
			{
				roofEdge = this.Edges[0];
				roofEdge.Curve = curve;
				roofEdge.SloopAngle = sloopAngle;
			}
			return roofEdge;
		}

		/// <summary>
		/// Pairs a curve with its slope angle. The parameterless constructor leaves Curve null and
		/// SloopAngle zero.
		/// </summary>
		[Serializable]
		public class STRoofEdge
		{
			private LongBase along;

			private double sloopAngle;

			public LongBase Curve
			{
				get { return this.along; }
				set { this.along = value; }
			}

			public double SloopAngle
			{
				get { return this.sloopAngle; }
				set { this.sloopAngle = value; }
			}

			public STRoofEdge()
			{
			}

			public STRoofEdge(LongBase curve, double sloopAngle)
			{
				this.along = curve;
				this.sloopAngle = sloopAngle;
			}
		}
	}
}
