/*
 * Extends the CADPictureBox control with private view state: a clip rectangle, a property grid
 * created along with the control, a picture size and centre point, a scale starting at 1.0, three
 * flags and two integer coordinates.
 */
using Autodesk.Revit.UI.Selection;
using System.Windows.Forms;
using CADImport;
using CADImport.FaceModule;
using System.Drawing;

namespace RENLATIA.CADTools.Common
{
    public class ClsLoadCadBox : CADPictureBox
    {
        private ClipRect _clipRectangle;
        private PropertyGrid _propGrid = new PropertyGrid();
        //放大的倍数
        private float _imageScale = 1.0F;
        private SizeF _pictureSize = new SizeF();
        private PointF _centerImagePoint = new PointF();
        private bool _stopSnap;
        private bool _ctrlDown;
        private bool _detMouseDown;
        private int _cX;
        private int _cY;
    }
}
