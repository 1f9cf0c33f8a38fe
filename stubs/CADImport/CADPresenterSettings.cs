// Stand-in of the CAD import library's presenter settings (the library is not served): only what the project calls.
using System.Drawing;

namespace CADImport
{
    public class CADPresenterSettings
    {
        /// <summary>The background colour as ARGB.</summary>
        public int BackgroundColor = Color.White.ToArgb();
    }
}
