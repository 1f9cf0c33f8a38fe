namespace RENLATIA.XcCore
{
    /// <summary>Constants shared by the document's readers and writers.</summary>
    public static class ConstDef
    {
        /// <summary>Extension of the project document file (compressed XML).</summary>
        public const string LinqFileExtension = ".xckj";
    }
}
