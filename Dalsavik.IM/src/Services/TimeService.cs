/*
 * Converts local clock readings to server time by keeping the offset between a reference timestamp
 * supplied by a caller and the local clock at the moment it was set. Until SetReferenceTimestamp
 * is called, the offset is zero and results follow the local clock.
 */
using System;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.Protobuf.Helpers;

namespace Dalsavik.IM.Services
{
    public class TimeService : ITimeService
    {
        private long m_ecart;
        private long? m_referenceTimestamp;
        protected long ReferenceTimestamp
        {
            get { return (m_referenceTimestamp == null) ? DateHelper.CurrentTimeInMillis : m_referenceTimestamp.Value; }
        }

        public void SetReferenceTimestamp(long referenceTimestamp)
        {
            if (referenceTimestamp <= 0)
                throw new ArgumentOutOfRangeException("referenceTimestamp", "Reference Timestamp must be positive");
            
            m_referenceTimestamp = referenceTimestamp;
            // Example: a reference of 1,000,500 while DateHelper.CurrentTimeInMillis returns
            // 1,000,000 gives 500. A later Add(200), when the local clock reads 1,000,100, returns
            // 1,000,800.
            m_ecart =  referenceTimestamp - DateHelper.CurrentTimeInMillis;
        }

        public long ToServerTimestamp(DateTime date)
        {
            // DateTime.MinValue is treated as an unset date and maps to 0 instead of being
            // shifted.
            if (date == DateTime.MinValue)
                return 0;

            return date.ToUnixTimestamp() + m_ecart;
        }

        public long Add(long value)
        {
            return (DateHelper.CurrentTimeInMillis + m_ecart + value);
        }

        public long Add(TimeSpan time)
        {
            // The cast truncates toward zero, so 1.9 ms adds 1.
            return Add((long)time.TotalMilliseconds);
        }

        public long Remove(long value)
        {
            return Add(-value);
        }

        public long Remove(TimeSpan time)
        {
            return Remove((long)time.TotalMilliseconds);
        }
    }
}
