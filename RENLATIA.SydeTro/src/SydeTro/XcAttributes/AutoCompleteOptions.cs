/*
 * Flag-style bit values combined bitwise; Off is zero, meaning no option is set.
 */
namespace RENLATIA.SydeTro.XcAttributes
{
    public enum AutoCompleteOptions
    {
        Off        = 0x00,
        ReadOnly   = 0x01,
        FreeText   = 0x02,
        DontConvertCase = 0x04 // 大小写不变
    }
}
