/*
 * Rebar grades with explicit codes: 1 to 5 up to HPB630, then 10 to 18 from HRB335 on, with
 * nothing at 6 to 9; Unknow is 0.
 */
namespace RENLATIA.SydeTro.Rebar
{
    public enum Level
    {
        Unknow = 0,

        HPB235 = 1,

        HPB300 = 2,

        CRB550 = 3,

        HPB600 = 4,

        HPB630 = 5,

        HRB335 = 10,

        HRB400 = 11,

        HRB500 = 12,

        RRB400 = 13,

        HRBF335 = 14,

        HRBF400 = 15,

        HRBF500 = 16,

        /// <summary>
        /// 余热处理钢筋(符号4，普通)
        /// </summary>
        R4 = 17,

        /// <summary>
        /// 余热处理钢筋(符号4，可焊)
        /// </summary>
        RR4 = 18
    }
}
