/*
 * Turns a time zone Id, standard name or daylight name into that zone's display name, taking the
 * first system zone that matches.
 */
using System;

namespace TimeTraveller
{
    class ccTimeZone
    {
        public static string DisplayName_from_TZ(string windows_tz)
        {
            foreach (var TZ in TimeZoneInfo.GetSystemTimeZones())
            {
                if (TZ.Id == windows_tz)
                    return TZ.DisplayName;
                if (TZ.StandardName == windows_tz)
                    return TZ.DisplayName;
                if (TZ.DaylightName == windows_tz)
                    return TZ.DisplayName;
            }
            // Unknown names come back unchanged.
            return windows_tz;
        }
    }
}
