using System;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 同步克隆辅助
    /// </summary>
    public static class SynchronizeHelper
    {
        /// <summary>
        /// Makes a new object of source's own type and synchronises it from source.
        /// </summary>
        public static void CloneFrom<T>(T source, SynchronizeObject.SyncMode mode, out T target) where T : SynchronizeObject
        {
            if (source == null)
            {
                target = null;
                return;
            }
            target = (T)Activator.CreateInstance(source.GetType(), true);
            target.Synchronize(source, mode);
        }
    }
}
