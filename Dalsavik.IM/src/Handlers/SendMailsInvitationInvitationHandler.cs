/*
 * Sends email invitations and publishes what the server reports back. Handle converts each
 * requested mail into a protocol invitation and sends the list with the message text. It keeps the
 * InvitationsSentResponse in a field. AfterHandle then maps that response's external-contact
 * requests, by-mail contact requests and contacts into domain lists. It publishes all three in one
 * ExternalContactsInvitedMonitorEvent.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Contact = Dalsavik.IM.Model.Domain.Contact;

namespace Dalsavik.IM.Handlers
{
	internal class SendMailsInvitationInvitationHandler : OneWayRequestHandler<SendEmailsInvitationRequest>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMonitoringEngine m_monitoringEngine;
		private readonly IMappingEngine m_mappingEngine;
		/// <summary>
		/// Shared between the two phases. AfterHandle reads it, so it depends on Handle having
		/// completed on this same instance first.
		/// </summary>
		private InvitationsSentResponse m_response;

		public SendMailsInvitationInvitationHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine, IMappingEngine mappingEngine)
		{
			m_sessionStore = sessionStore;
			m_monitoringEngine = monitoringEngine;
			m_mappingEngine = mappingEngine;
		}

		public override void Handle(SendEmailsInvitationRequest request)
		{
			using (var session = m_sessionStore.OpenSession())
			{
				m_response = DoSend(session, request);
			}
		}

		public override void AfterHandle(SendEmailsInvitationRequest request)
		{
			// The three lists come from the same response, so the published event describes
			// exactly one send.
			var externalContactsRequestedEvents = m_mappingEngine.Map<List<RequestedExternalEvent>>(m_response.ExternalContactRequestedEventList);
			var contactRequestedByMailEvents = m_mappingEngine.Map<List<RequestedByMailContactEvent>>(m_response.ContactRequestedByMailEventList);
			var contacts = m_mappingEngine.Map<List<Contact>>(m_response.ContactsList);
			m_monitoringEngine.Publish(new ExternalContactsInvitedMonitorEvent { ExternalRequests = externalContactsRequestedEvents, ByMailRequests = contactRequestedByMailEvents, Contacts = contacts });
		}

		protected virtual InvitationsSentResponse DoSend(ISession session, SendEmailsInvitationRequest request)
		{
			// Mails are converted eagerly with ToList before the request is built. The call waits
			// for a reply of the InvitationsSentResponse kind.
			var response = session.Request<InvitationsSentResponse>(RequestBuilder.SendMailsInvitation(request.Mails.Select(x => x.ToProtocolInvitation()).ToList(), request.Message), DalsavikResponse.InvitationsSentResponse);
			return response;
		}
	}
}
