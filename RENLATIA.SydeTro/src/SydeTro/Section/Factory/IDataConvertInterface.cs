namespace RENLATIA.SydeTro.Section.Factory
{
    /// <summary>
    /// Converts a value between the external format and this model, in both directions. unit says
    /// how the value should be scaled.
    /// </summary>
    public interface IDataConvertInterface
    {
        object ConvertToRENLATIA(object obj, PropertyUnit unit);

        object ConvertFromRENLATIA(object obj, PropertyUnit unit);
    }

    /// <summary>
    /// Unknow is 0 and is the default. Legnth and Angle select length or angle conversion; Meter
    /// values are scaled by 100.
    /// </summary>
    public enum PropertyUnit
    {
        Unknow = 0,
        Legnth = 1,
        Angle = 2,
        Meter = 3,
    }
}
