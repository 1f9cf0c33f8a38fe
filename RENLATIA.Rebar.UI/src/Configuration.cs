namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The key under which the bar-shape library editor encrypts the ids of the bar rows it
    /// copies.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// A placeholder, not the product's key: the code does not hold the real one. Its 16
        /// characters make an AES-128 key for SecretHelper.AESAppEncrypt.
        /// </summary>
        public static string Key = "<CONFIG_KEY_16B>";
    }
}
