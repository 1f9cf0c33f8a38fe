// Stand-in of the CAD import library's drawing view control (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>The control a drawing is shown in. Plain stand-in: a picture box that draws nothing of its own.</summary>
    public class CADPictureBox : System.Windows.Forms.PictureBox
    {
    }
}
