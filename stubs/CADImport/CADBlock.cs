// Stand-in of the CAD import library's block (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>A named group of entities.</summary>
    public class CADBlock : CADEntity
    {
        public List<CADEntity> Entities { get; } = new List<CADEntity>();

        /// <summary>The material the block's faces are drawn with.</summary>
        public OpenGL.MaterialSettings mtl;

        public int Count
        {
            get { return Entities.Count; }
        }
    }
}
