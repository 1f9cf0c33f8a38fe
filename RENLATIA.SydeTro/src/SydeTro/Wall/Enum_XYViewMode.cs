namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// 投影面: the plane a hidden column is drawn on, named by the axis it faces.
    /// </summary>
    public enum Enum_XYViewMode
    {
        X,
        Y,
        Z,
    }
}
