using System;

namespace RENLATIA.common.Common
{
    /// <summary>
    /// Dates as the windows show them.
    /// </summary>
    public static class DateUtil
    {
        /// <summary>
        /// Today's date, as year-month-day.
        /// </summary>
        public static string GetTodayString()
        {
            return DateTime.Today.ToString("yyyy-MM-dd");
        }
    }
}
