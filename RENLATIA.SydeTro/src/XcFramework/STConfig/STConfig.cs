/*
 * Defines drawing and rebar-dimension settings that raise property-change notifications through
 * SetValue. PlotWall carries one line-scaling factor for wall recognition. RebarWhPerfectD splits
 * lengths into three ranges bounded by A and B and keeps one RebarCollection per range.
 * GetRebarCollection picks the collection by comparing a length first against A, then against B.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcFramework.Utils;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 出图墙
    /// </summary>
    [Serializable]
    public class PlotWall:NotifyPropertyChangedBase
    {
        private double _wallZoom;
        /// <summary>
        /// 识别剪力墙，线缩放
        /// </summary>
        public double WallZoom
        {
            get { return _wallZoom; }
            set { this.SetValue(ref _wallZoom, value, "WallZoom"); }
        }
    }


    public class RebarWhPerfectD:NotifyPropertyChangedBase
    {
        private int a;
        private int b;
        RebarCollection _ZeroToA;
        RebarCollection _AToB;
        RebarCollection _BToInf;

        public int A
        {
            get { return a; }
            set 
            {
                // When the new A exceeds B, B takes the new value and A the old value of B, so the range bounds get
                // reordered rather than rejected.
                if(value > B)
                {
                    // Example: with A=200 and B=500, setting A=700 makes B 700 and A 500, and B's
                    // notification fires before A's.
                    int oldB = b;
                    B = value;
                    value = oldB;
                }
                SetValue(ref a, value, "A");
                
            }
        }

        public int B
        {
            get { return b; }
            set
            {
            // Unlike A, this setter does no reordering, so setting B below A leaves the bounds
            // reversed.
            SetValue(ref b, value, "B");
            }
        }

        public RebarCollection ZeroToA
        {
            get { return _ZeroToA; }
            set { SetValue(ref _ZeroToA, value, "ZeroToA"); }
        }

        public RebarCollection AToB
        {
            get { return _AToB; }
            set { SetValue(ref _AToB, value, "AToB"); }
        }

        public RebarCollection BToInf
        {
            get { return _BToInf; }
            set { SetValue(ref _BToInf, value, "BToInf"); }
        }

        public RebarWhPerfectD()
        {
              
        }

        public RebarWhPerfectD(int a,int b,int min,int max,int zeroToA,int aToB,int bToInf)
        {
            // The fields are written directly, so no change notifications fire and the A/B swap is
            // bypassed; an a larger than b is kept as given.
            this.a = a;
            this.b = b;
            // Each range gets a min, perfect and max width dim plus a NumberSeed. The first and
            // last ranges also get height dims, but the middle range does not. ZeroToA uses a as
            // its perfect value, while the other two ranges use b.
            this._ZeroToA = new RebarCollection(
                new RebarDim(min, DimType.D), new RebarDim(a, DimType.WidthPerfect), new RebarDim(max, DimType.D), new RebarDim(zeroToA,DimType.NumberSeed),
                new RebarDim(min, DimType.H), new RebarDim(a, DimType.HeightPerfect), new RebarDim(max, DimType.H));

            this._AToB = new RebarCollection(
                new RebarDim(min, DimType.D), new RebarDim(b, DimType.WidthPerfect), new RebarDim(max, DimType.D), new RebarDim(aToB,DimType.NumberSeed));

            this._BToInf = new RebarCollection(
                new RebarDim(min, DimType.D), new RebarDim(b, DimType.WidthPerfect), new RebarDim(max, DimType.D), new RebarDim(bToInf,DimType.NumberSeed),
                new RebarDim(min, DimType.H), new RebarDim(b, DimType.HeightPerfect), new RebarDim(max, DimType.H));
        }

        public RebarCollection GetRebarCollection(double length)
        {
            // Both comparisons are strict. Example: with A=300 and B=600, a length of 250 gives
            // ZeroToA, 300 gives AToB, and 600 gives BToInf. After the parameterless constructor
            // the collections stay null until they are set, so this can return null.
            if (length < A)
            {
                return this._ZeroToA;
            }
            else if (length < B)
            {
                return this._AToB;
            }
            else
            {
                return this._BToInf;
            }

        }
    }
}
