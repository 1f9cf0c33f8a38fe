namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// A parameter: the attribute name it is stored under (see enumStructArrtibute).
    /// </summary>
    public sealed class ParamDefine
    {
        public string ObjName { get; set; }
    }
}
