// Stand-in of the CAD import library's entity base type (the library is not served): only what the project calls.
using System.Drawing;

namespace CADImport
{
    /// <summary>An entity of a drawing.</summary>
    public class CADEntity
    {
        public Color Color { get; set; }

        /// <summary>The layer the entity lies on.</summary>
        public CADLayer Layer { get; set; }

        /// <summary>The name of the entity's layer.</summary>
        public string LayerName
        {
            get { return Layer == null ? null : Layer.Name; }
        }

        /// <summary>The kind of the entity.</summary>
        public virtual EntityType EntType
        {
            get { return EntityType.None; }
        }
    }
}
