/*
 * Converts a time zone and a culture into plain strings: the time zone becomes its Id, and the
 * culture becomes its name with hyphens turned into underscores.
 */
using System;
using System.Globalization;

namespace Dalsavik.Protobuf.Extensions
{
    internal static class SystemExtensions
    {
        #region Methods
        
        public static string ToTimeZone(this TimeZoneInfo timeZone)
        {
            return timeZone.Id;
        }

        public static string ToDalsavikLocale(this CultureInfo locale)
        {
            // For example, a culture named "en-US" gives "en_US".
            return locale.Name.Replace('-', '_');
        }

        #endregion
    }
}
