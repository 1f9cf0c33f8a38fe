/*
 * Models a footing with a material, an owner link by SID, and a section kept both as an object and
 * as a name. Section is excluded from XML and SOAP serialization.
 * ISectionElement.UpdateSectionName copies the section's name into SectionName so that the name
 * carries the section's identity.
 */
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Base
{
	public class STFooting : STModelWithPoint, ISectionElement
	{
		private string _OwnerSID;

		private string _SectionName;

		private MaterialBase _Materialc;

		private SectionBase _Section;

		/// <summary>
		/// Category has no initializer, so it returns the enum's default value unless a subclass
		/// overrides it.
		/// </summary>
		public override Category Category { get; }

		public MaterialBase Material
		{
			get { return this._Materialc; }
			set { this._Materialc = value; }
		}

		public string OwnerSID
		{
			get { return this._OwnerSID; }
			set { this._OwnerSID = value; }
		}

		/// <summary>
		/// The segment that OwnerSID names in the document; OwnerSID is the settable link.
		/// </summary>
		public RENLATIA.SydeTro.Specialized.ISegmentNeedRebar Owner => this.Document.GetObject<STModelObject>(this.OwnerSID) as RENLATIA.SydeTro.Specialized.ISegmentNeedRebar;

		public string SectionName
		{
			get { return this._SectionName; }
			set { this._SectionName = value; }
		}

		[XmlIgnore]
		[SoapIgnore]
		public SectionBase Section
		{
			get { return this._Section; }
			set { this._Section = value; }
		}

		void ISectionElement.UpdateSectionName()
		{
			// A null Section yields an empty name rather than null.
			this.SectionName = this.Section == null ? string.Empty : this.Section.Name;
		}
	}
}
