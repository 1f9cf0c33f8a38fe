// Stand-in of the CAD import library's entity base type (the library is not served): only what the project calls.
using System.Drawing;

namespace CADImport
{
    /// <summary>An entity of a drawing.</summary>
    public class CADEntity
    {
        public Color Color { get; set; }

        /// <summary>The kind of the entity.</summary>
        public virtual EntityType EntType
        {
            get { return EntityType.None; }
        }
    }
}
