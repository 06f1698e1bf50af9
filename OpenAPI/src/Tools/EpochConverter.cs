/*
 * Turns seconds since the Unix epoch into a UTC DateTime; for example, 86400 gives one day past
 * the epoch.
 */
using System;

namespace OpenAPI.Tools
{
    class EpochConverter
    {
         internal static DateTime FromUnixTime(long unixTime)
         {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
         }
    }
}
