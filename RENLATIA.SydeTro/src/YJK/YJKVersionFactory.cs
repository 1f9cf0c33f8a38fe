namespace RENLATIA.YJK
{
    /// <summary>
    /// What the layouts of the file versions differ in.
    /// </summary>
    class YJKVersionFactory
    {
        public static YJKVersionFactory Instance { get; } = new YJKVersionFactory();

        /// <summary>
        /// The bytes a version adds after the name block of a wall section record: none, in the
        /// versions the reader knows.
        /// </summary>
        public int GetCurrentVersionRange(YJKVersion version)
        {
            return 0;
        }
    }
}
