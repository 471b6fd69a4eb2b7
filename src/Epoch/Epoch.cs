/*
 * Converts between DateTime values and whole seconds counted from the Unix epoch, with a variant
 * that tags the result with a fixed offset in minutes.
 */
using System;

namespace Epoch
{
    public class Epoch
    {
        private static readonly DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0);
        private static readonly DateTimeOffset epochDateTimeOffset = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public static DateTime FromUnix(int secondsSinceepoch)
        {
            return epochStart.AddSeconds(secondsSinceepoch);
        }

        public static DateTimeOffset FromUnix(int secondsSinceEpoch, int timeZoneOffsetInMinutes)
        {
            var utcDateTimeOffset = epochDateTimeOffset.AddSeconds(secondsSinceEpoch);

            var timeZoneTimeSpan = TimeSpan.FromMinutes(timeZoneOffsetInMinutes);

            // The UTC clock time is shifted by the offset and tagged with it, so 0 seconds with 60
            // minutes gives 01:00 at +01:00.
            return new DateTimeOffset(utcDateTimeOffset.DateTime.Add(timeZoneTimeSpan), timeZoneTimeSpan);
        }

        public static int ToUnix(DateTime dateTime)
        {
            // The subtraction ignores Kind, so a local DateTime is counted as if it were UTC.
            var timeSpan = dateTime - epochStart;

            return (int)timeSpan.TotalSeconds;
        }

        public static int Now => (int)(DateTime.UtcNow - epochStart).TotalSeconds;
    }
}
