namespace RENLATIA.XcCore
{
    /// <summary>Documents kept on the remote object storage service (OSS).</summary>
    public static class OSSAccessory
    {
        /// <summary>Prefix of the paths of documents on the remote storage.</summary>
        public const string OSSFilePath = "oss://";
    }
}
