using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that invites several e-mail addresses with a message.
    /// </summary>
    internal class SendEmailsInvitationRequest : OneWayRequest
    {
        public List<EmailsInfos> Mails { get; set; }
        public string Message { get; set; }
    }
}
