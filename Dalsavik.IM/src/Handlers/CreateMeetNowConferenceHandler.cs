/*
 * Creates an instant conference and joins it right away. BeforeHandle dispatches a request to
 * leave any active conference. Handle then sends CreateMeetNowConference with the meeting id,
 * guest ids and email addresses, and maps the ConferenceCreatedResponse to a domain Conference.
 * The conference runs ProcessInvitation and is added to the repository. A JoinConferenceRequest is
 * then dispatched through the request executor, and a ConferenceCreatedMonitorEvent is published.
 * This ordering means the conference is stored before the join request and before listeners are
 * notified.
 */
#region

using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using CreateMeetNowConferenceRequest = Dalsavik.IM.Model.Requests.CreateMeetNowConferenceRequest;
using JoinConferenceRequest = Dalsavik.IM.Model.Requests.JoinConferenceRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class CreateMeetNowConferenceHandler : RequestHandler<CreateMeetNowConferenceRequest, ConferenceResult>
  {
    #region ctor

    public CreateMeetNowConferenceHandler(
      ISessionStore sessionStore,
      IMappingEngine mappingEngine,
      IRequestExecutor requestExecutor,
      IUserSessionHolder sessionHolder,
      IMonitoringEngine monitoringEngine,
      IConferenceRepository repository)
    {
      m_sessionStore = sessionStore;
      m_sessionHoler = sessionHolder;
      m_mappingEngine = mappingEngine;
      m_requestExecutor = requestExecutor;
      m_monitoringEngine = monitoringEngine;
      m_repository = repository;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<CreateMeeNowConferenceRequest,ConferenceResult>

    /// <summary>
    /// This hook runs in addition to Handle and goes through the executor, so leaving the current
    /// conference is handled by its own handler.
    /// </summary>
    public override void BeforeHandle(CreateMeetNowConferenceRequest request)
    {
      m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
    }

    public override Response Handle(CreateMeetNowConferenceRequest request)
    {
      ConferenceCreatedResponse response;
      using (ISession session = m_sessionStore.OpenSession())
      {
        response = DoCreate(session, request);
      }

      var conference = m_mappingEngine.Map<Conference>(response);
      conference.ProcessInvitation();

      // The conference is stored before the join is dispatched, so the join handler can find it in
      // the repository.
      m_repository.Add(conference);
      // The join goes through the executor as a separate request. Any exception it throws
      // propagates from here, and then the monitor event is not published.
      m_requestExecutor.Dispatch<ConferenceResult>(new JoinConferenceRequest {Conference = conference});

      m_monitoringEngine.Publish(new ConferenceCreatedMonitorEvent {Conference = conference});

      return new ConferenceResult {Conference = conference};
    }

    protected virtual ConferenceCreatedResponse DoCreate(ISession session, CreateMeetNowConferenceRequest request)
    {
      // Guests are converted to a ByteString as a group, while emails are passed as they are,
      // which lets invitees without a user id be reached by address.
      var response = session.Request<ConferenceCreatedResponse>(
        RequestBuilder.CreateMeetNowConference(
          request.MeetingId.ToByteString(),
          request.Guests.ToByteString(), request.Emails), DalsavikResponse.ConferenceCreatedResponse);

      return response;
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;
    private readonly IUserSessionHolder m_sessionHoler;
    private readonly IRequestExecutor m_requestExecutor;
    private readonly IMappingEngine m_mappingEngine;
    private readonly IMonitoringEngine m_monitoringEngine;
    private readonly IConferenceRepository m_repository;

    #endregion
  }
}
