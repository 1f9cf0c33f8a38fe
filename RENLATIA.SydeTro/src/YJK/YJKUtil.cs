namespace RENLATIA.YJK
{
    /// <summary>
    /// Constants of the model file.
    /// </summary>
    static class YJKUtil
    {
        /// <summary>
        /// The parameter tables, numbered as their names give them.
        /// </summary>
        public enum ConstBase
        {
            t156070 = 156070
        }
    }
}
