/*
 * Extension-method wrappers that forward to Epoch's static conversions, so callers can write
 * date.ToUnix() or seconds.FromUnix(offset) and get identical results.
 */
using System;

namespace Epoch.Extensions
{
    public static class EpochExtensions
    {
        public static int ToUnix(this DateTime dateTime)
        {
            return Epoch.ToUnix(dateTime);
        }

        public static DateTime FromUnix(this int secondsSinceEpoch)
        {
            return Epoch.FromUnix(secondsSinceEpoch);
        }

        public static DateTimeOffset FromUnix(this int secondsSinceEpoch, int timeZoneOffsetInMinutes)
        {
            return Epoch.FromUnix(secondsSinceEpoch, timeZoneOffsetInMinutes);
        }
    }
}
