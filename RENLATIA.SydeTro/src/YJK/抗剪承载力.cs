/*
 * Holds two settable double values, CB_XF and CB_YF, with no further logic.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 抗剪承载力
    {
        public double CB_XF
        {
            get;
            set;
        }

        public double CB_YF
        {
            get;
            set;
        }
    }
}
