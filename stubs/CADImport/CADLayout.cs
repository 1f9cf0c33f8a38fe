// Stand-in of the CAD import library's layout (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>A sheet of the drawing: its box and its blocks.</summary>
    public class CADLayout
    {
        public DRect Box;
        public List<CADBlock> blocks = new List<CADBlock>();
    }
}
