using System.IO;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Where the add-in's resources lie.
    /// </summary>
    public static class ResourceFilter
    {
        /// <summary>
        /// The folder of the rebar calculation files (the calculation rules, shapes and node
        /// drawings), which is the add-in's folder.
        /// </summary>
        public static string GetRebarCalculationDir()
        {
            return Path.GetDirectoryName(typeof(ResourceFilter).Assembly.Location);
        }
    }
}
