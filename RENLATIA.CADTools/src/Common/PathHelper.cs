/*
 * Resolves a path given relative to a folder into an absolute one.
 */
using System.IO;

namespace RENLATIA.CADTools.Common
{
    /// <summary>
    /// 文件路径
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// 相对于文件夹的路径（如 ..\a.dwg）转为完整路径
        /// </summary>
        public static string GetFullPath(string folder, string relativePath)
        {
            // A rooted relativePath replaces the folder in Combine, and GetFullPath then folds
            // "..", e.g. D:\proj\plan with ..\a.dwg gives D:\proj\a.dwg.
            return Path.GetFullPath(Path.Combine(folder, relativePath));
        }
    }
}
