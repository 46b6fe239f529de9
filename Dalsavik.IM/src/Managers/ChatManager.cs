/*
 * Routes chat message pushes to the matching contact. Both incoming messages and the user's own
 * sent messages look up the contact by the pushed user id, converted to a Guid. They then raise
 * received or sent with the message text and the timestamp converted to local time.
 */
using System;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Contact = Dalsavik.IM.Model.Domain.Contact;

namespace Dalsavik.IM.Managers
{
    internal class ChatManager : ClientLifecycleMonitorSupport,
        IPushHandler<ChatMessageReceivedPushUp>,
        IPushHandler<OwnChatMessageSentPushUp>
    {
        private readonly IContactRepository m_contactRepository;
        
        public ChatManager(IPushAggregator pushAggregator, IContactRepository contactRepository)
        {
            m_contactRepository = contactRepository;
            pushAggregator.Subscribe(this);
        }

        public void Handle(ChatMessageReceivedPushUp push)
        {
            // Messages for a user who is not in the contact repository are dropped without notice.
            Contact contact = m_contactRepository.FindById(push.UserId.ToGuid());
            if (contact != null)
            {
                contact.RaiseMessageReceived(push.Message, push.Timestamp.ToLocalDateTime());
            }
        }

        public void Handle(OwnChatMessageSentPushUp push)
        {
            Contact contact = m_contactRepository.FindById(push.UserId.ToGuid());
            if (contact != null)
            {
                // An own message is keyed by the push's user id and raised as sent on that
                // contact, never as received.
                contact.RaiseMessageSent(push.Message, push.Timestamp.ToLocalDateTime());
            }
        }
    }
}
