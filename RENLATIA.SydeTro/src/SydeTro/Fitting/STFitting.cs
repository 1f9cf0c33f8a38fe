/*
 * Abstract base for every fitting: a model object with a point, linked to its owner by a SID
 * string and carrying a material and a section. Setting Material or Section writes the backing
 * field and then passes the value to SetProperty under the property name. Owner is not stored but
 * looked up from OwnerSID in the document on each read. SectionName is a separate stored string
 * that ISectionElement.UpdateSectionName brings in line with the current section.
 */
using RENLATIA.XcGeometry;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
namespace RENLATIA.SydeTro.Fitting
{
    public abstract class STFitting : STModelWithPoint, RENLATIA.SydeTro.Framework.ISectionElement
    {
        private string _OwnerSID;

        private string _SectionName;

        private Material.MaterialBase _Material;

        private Section.SectionBase _Section;

        /// <summary>
        /// Changing this redirects Owner at once, since Owner is resolved from it on every read.
        /// </summary>
        public string OwnerSID
        {
            get { return this._OwnerSID; }
            set { this._OwnerSID = value; }
        }

        public GeDirection3d Normal
        {
            get { return this._Normal; }
            set { this._Normal = value; }
        }

        public GeDirection3d YDir
        { get; set; }

        /// <summary>
        /// Looked up on every read among the document's models, so Document must be set.
        /// </summary>
        public STModelObject Owner
        {
            get { return this.Document.GetObject<STModelObject>(this.OwnerSID); }
        }

        public Material.MaterialBase Material
        {
            get
            {
                return this._Material;
            }
            // The field is written before SetProperty is called, so the new value is already
            // readable while SetProperty runs.
            set
            {
                this._Material = value;
                this.SetProperty<Material.MaterialBase>("Material", value);
            }
        }

        public string SectionName
        {
            get { return this._SectionName; }
            set { this._SectionName = value; }
        }

        /// <summary>
        /// The XML and SOAP serializers skip this, so a saved fitting keeps only SectionName;
        /// calling UpdateSectionName before saving is what copies the current section's name into
        /// it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public virtual Section.SectionBase Section
        {
            get
            {
                return this._Section;
            }
            set
            {
                this._Section = value;
                this.SetProperty<Section.SectionBase>("Section", value);
            }
        }

        #region ISectionElement接口

        /// <summary>
        /// A null section gives an empty name, otherwise the section's Name; the Section setter
        /// itself never changes SectionName.
        /// </summary>
        void ISectionElement.UpdateSectionName()
        {
            if (this.Section == null)
            {
                this.SectionName = string.Empty;
            }
            else
            {
                this.SectionName = this.Section.Name;
            }
        }

        #endregion

        /// <summary>
        /// Backing field for Normal; YDir has no such field and is a plain auto-property.
        /// </summary>
        private GeDirection3d _Normal;
    }
}
