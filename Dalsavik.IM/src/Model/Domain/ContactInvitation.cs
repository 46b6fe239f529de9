using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A user invited to a conference; CountDownTimestamp is null when the invitation carries no
    /// countdown.
    /// </summary>
    internal class ContactInvitation
    {
        public ShortProfile User { get; set; }
        public Int64? CountDownTimestamp { get; set; }
    }
}
