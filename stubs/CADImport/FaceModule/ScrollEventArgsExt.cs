// Stand-in of the CAD import library's scroll event data (the library is not served): only what the project calls.
using System;

namespace CADImport.FaceModule
{
    /// <summary>A scroll of a drawing view; Handled keeps the view from scrolling.</summary>
    public class ScrollEventArgsExt : EventArgs
    {
        public bool Handled { get; set; }
    }
}
