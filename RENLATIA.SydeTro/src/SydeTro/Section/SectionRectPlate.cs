/*
 * Holds a plate section's top width, top length and height as three doubles, each behind a tagged
 * property that stores whatever value it is given, zero and negatives included, with no checks
 * between the three.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("方形托板")]
    public class SectionRectPlate : SectionBase
    {
        /// <summary>
        ///     总体高度，固定高度
        /// </summary>
        private double _dHeight;
        private double _dWidth;
        private double _dLength;

        [SectionProperty(0, "上宽", "tw")]
        public double RWidth 
        { 
            get => _dWidth;
            set => _dWidth = value;
        }

        [SectionProperty(1, "上长", "tl")]
        public double RLength 
        { 
            get => _dLength;
            set => _dLength = value;
        }

        [SectionProperty(2, "高", "h")]
        public double DHeight
        {
            get => _dHeight;
            set => _dHeight = value;
        }


        /// <summary>
        /// Height and Width are not overridden here, so their values come from SectionBase rather
        /// than from these fields.
        /// </summary>
        public override XcSectionType SectionType => XcSectionType.方形托板;

        public SectionRectPlate() { }

    }
}
