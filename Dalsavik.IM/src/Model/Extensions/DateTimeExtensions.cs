using System;

namespace Dalsavik.IM.Model.Extensions
{
    /// <summary>
    /// Server timestamps are milliseconds since 1970-01-01 UTC.
    /// </summary>
    internal static class DateTimeExtensions
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local and unspecified dates are taken as local time.
        /// </summary>
        public static long ToUnixTimestamp(this DateTime date)
        {
            return (long)(date.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static DateTime ToLocalDateTime(this long timestamp)
        {
            return Epoch.AddMilliseconds(timestamp).ToLocalTime();
        }

        /// <summary>
        /// The later of the two dates.
        /// </summary>
        public static DateTime Max(this DateTime date, DateTime other)
        {
            return date > other ? date : other;
        }
    }
}
