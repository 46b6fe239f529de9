using System;

namespace Dalsavik.IM.Services
{
    // Time service is used to perform queries to the server
    // Dalsavik server need timestamp on each request to prevent request overload attacks
    // Therefore, to ensure that the query timestamp is good we need to keep the server hour
    // this service keep the relation between server and client time
    // note that the precision of this service is 1/1000e
    public interface ITimeService
    {
        // Time reference, update the time relations
        void SetReferenceTimestamp(long referenceTimestamp);

        // Compute server timestamp based a DateTime, useful to query back in past and forth in time
        long ToServerTimestamp(DateTime date);

        // Update server timestamp to add duration given in millisec
        long Add(long value);

        // Update server timestamp to add time
        long Add(TimeSpan time);

        // Update server time by removing a duration given in millisec
        long Remove(long value);

        // Update server timestamp to remove time
        long Remove(TimeSpan time);
    }
}
