/*
 * Rectangular hoop given by Width and Height at position X, Y with an Angle, plus a cap location,
 * four cap hole diameters, a cap flag and four side offsets. Every value is a plain stored field
 * with a default, and nothing is validated or derived. The hoop counts as a single leg when an
 * AHoopSet totals legs.
 */
using System;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    [Serializable]
    public class AHoopRectangle : AHoop
    {
        /// <summary>
        /// A new hoop starts as a 100 by 100 rectangle at the origin with angle 0 until the setters
        /// change it.
        /// </summary>
        private double _width = 100;
        private double _height = 100;
        private double _x = 0;
        private double _y = 0;
        private double _angle = 0;
        /// <summary>
        /// Defaults to 2, one of the 1–4 choices listed on CapLocation; the setter enforces no
        /// range.
        /// </summary>
        private int _capLocation = 2;
        /// <summary>
        /// The four cap hole diameters are ints that default to 0, unlike the double-valued sizes.
        /// </summary>
        private int _capHoleDiameter0 = 0;
        private int _capHoleDiameter1 = 0;
        private int _capHoleDiameter2 = 0;
        private int _capHoleDiameter3 = 0;
        private bool _capShop = false;
        /// <summary>
        /// The four offsets start at 0, and their setters accept any value independently of Width
        /// and Height.
        /// </summary>
        private double _dLeftOffset = 0;
        private double _dRightOffset = 0;
        private double _dTopOffset = 0;
        private double _dBottomOffset = 0;

        public override int Legcount
        {
            get { return 1; }
        }

        public double Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public double Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public double Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// 1、2、3、4(默认2)
        /// </summary>
        public int CapLocation
        {
            get { return _capLocation; }
            set { _capLocation = value; }
        }

        public int CapHoleDiameter0
        {
            get { return _capHoleDiameter0; }
            set { _capHoleDiameter0 = value; }
        }

        public int CapHoleDiameter1
        {
            get { return _capHoleDiameter1; }
            set { _capHoleDiameter1 = value; }
        }

        public int CapHoleDiameter2
        {
            get { return _capHoleDiameter2; }
            set { _capHoleDiameter2 = value; }
        }

        public int CapHoleDiameter3
        {
            get { return _capHoleDiameter3; }
            set { _capHoleDiameter3 = value; }
        }

        /// <summary>
        /// Ture:上弯折  False：弯折上下面布筋参与计算
        /// </summary>
        public bool CapShop
        {
            get { return _capShop; }
            set { _capShop = value; }
        }

        public double LeftOffset
        {
            get { return _dLeftOffset; }
            set { _dLeftOffset = value; }
        }

        public double RightOffset
        {
            get { return _dRightOffset; }
            set { _dRightOffset = value; }
        }

        public double TopOffset
        {
            get { return _dTopOffset; }
            set { _dTopOffset = value; }
        }

        public double BottomOffset
        {
            get { return _dBottomOffset; }
            set { _dBottomOffset = value; }
        }

        public override string ToString()
        {
            // The int cast of Level and then Diameter are concatenated as text, so level 2 and
            // diameter 8 end the label with "28".
            return "矩形箍筋 " + (int)this.Level + this.Diameter;
        }
    }
}
