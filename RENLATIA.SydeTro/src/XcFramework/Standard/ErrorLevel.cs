/*
 * Severity rises from Tip 0 to Error 2, with Default at -1 below all.
 */
namespace RENLATIA.XcFramework.Standard
{
    public enum ErrorLevel
    {
        Default=-1,Tip = 0, Warnning = 1, Error = 2
    }
}
