using System;
using System.Collections.Generic;
using System.IO;

namespace RENLATIA.Common.IO
{
    /// <summary>
    /// 文件访问
    /// </summary>
    public static class XcFileHelper
    {
        private static readonly Dictionary<string, object> Locks = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 对同一文件的访问依次进行：access 以文件路径调用，返回其结果
        /// </summary>
        public static object SafeAccess(Func<object, object> access, string path)
        {
            object fileLock;
            lock (Locks)
            {
                string key = Path.GetFullPath(path);
                if (!Locks.TryGetValue(key, out fileLock)) Locks[key] = fileLock = new object();
            }
            lock (fileLock)
            {
                return access(path);
            }
        }
    }
}
