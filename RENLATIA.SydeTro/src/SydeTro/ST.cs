namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Keys the attributes of the model's properties name: the converter or form section through
    /// which a property is shown.
    /// </summary>
    public static class ST
    {
        public static class ModelData
        {
            public const string ConvertOutlinehoop = "ConvertOutlinehoop";
            public const string ConvertOutlondb = "ConvertOutlondb";
            public const string ConvertOutlongitudinal = "ConvertOutlongitudinal";
            public const string Convert_ElementPropertyRaft = "Convert_ElementPropertyRaft";
            public const string ElementPropertyRebar = "ElementPropertyRebar";
        }
    }
}
