/*
 * Carries the two shear capacity values, CB_XF and CB_YF, that the brace builders read.
 */
namespace RENLATIA.YJK
{
    class Brace抗剪承载力
    {
        public double CB_XF { get; set; }

        public double CB_YF { get; set; }
    }
}
