/*
 * Properties passed to InvokePropertyChanged, coded 1 to 8; zero names no property.
 */
namespace RENLATIA.SydeTro.Specialized
{
    public enum ISegmentNeedRebarProperty
    {
        RInput = 1,
        ROutput = 2,
        RCombin = 3,
        RAccurate = 4,
        RSign = 5,
        Count = 6,
        ExternalRebarData = 7,
        ExternalSignData = 8,
    }
}
