/*
 * Gives the current time as whole milliseconds since 1970-01-01, measured from UTC now.
 */
using System;

namespace Dalsavik.Protobuf.Helpers
{
    public static class DateHelper
    {
        #region Constructors

        static DateHelper()
        {
			UnixTimestamp = new DateTime(1970, 1, 1);
        }

        #endregion
    
        #region Methods

        public static long CurrentTimeInMillis
        {
            get
            {
                // The cast drops the fractional part, so 1.9 elapsed milliseconds count as 1.
                return (long) (DateTime.UtcNow - UnixTimestamp).TotalMilliseconds;
            }
        }

        #endregion
    
        #region Variables

        static private readonly DateTime UnixTimestamp;
    
        #endregion
    }
}
