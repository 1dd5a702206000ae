using System;

namespace FennoRel.Generic
{
    public static class DateUtility
    {
        internal static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds since 1970-01-01 UTC, as local time.
        /// </summary>
        public static DateTime FromUnixTimestamp(ulong timestamp)
        {
            return UnixEpoch.AddSeconds(timestamp).ToLocalTime();
        }

        /// <summary>
        /// UTC nanoseconds since 1970.
        /// </summary>
        public static long ToUnixNanoseconds(DateTime time)
        {
            return (time.ToUniversalTime() - UnixEpoch).Ticks * 100;
        }
    }
}
