using System;
using System.Threading;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Time stamps of the model objects: ticks of the current UTC time, each one later than the
    /// one before, so two changes never share a stamp.
    /// </summary>
    public static class ModelObject
    {
        private static long _last;

        public static long GetTimeStamp()
        {
            while (true)
            {
                long last = Interlocked.Read(ref _last);
                long stamp = Math.Max(DateTime.UtcNow.Ticks, last + 1);
                if (Interlocked.CompareExchange(ref _last, stamp, last) == last)
                    return stamp;
            }
        }
    }
}
