/*
 * Sends a new target quality for a conference to the media server, then records it as the asked
 * quality. Handle opens a media session keyed by the conference id. DoUpdateQuality sends the
 * conference id, security token, user session id and the ToIndicator result. ChangeAskedQuality
 * runs after the session is disposed.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using UpdateConferenceQualityRequest = Dalsavik.IM.Model.Requests.UpdateConferenceQualityRequest;

namespace Dalsavik.IM.Handlers
{
    internal class UpdateConferenceQualityHandler : OneWayRequestHandler<UpdateConferenceQualityRequest>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;

        public UpdateConferenceQualityHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
        }

        public override void Handle(UpdateConferenceQualityRequest request)
        {
            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {
                DoUpdateQuality(session, request);
            }
            // Unlike the decrease handler, this one catches no exception, so any failure in the
            // request skips this update; the second argument is false, where the decrease handler
            // passes true.
            request.Conference.ChangeAskedQuality(request.TargetQuality, false);
        }

        protected virtual void DoUpdateQuality(ISession session, UpdateConferenceQualityRequest request)
        {
            // request.Conference must be non-null, since its Id and SecurityToken are read; a
            // TargetQuality of MEDIUM, for example, goes out as the MEDIUM indicator.
            session.Request(RequestBuilder.UpdateConferenceQuality(request.Conference.Id.ToByteString(),
                                                                   request.Conference.SecurityToken,
                                                                   m_sessionHolder.Id.ToByteString(),
                                                                   ToIndicator(request.TargetQuality)));
        }

        /// <summary>
        /// Same mapping as in the decrease handler. Any value without its own case maps to ULTRA_HIGH, the unconstrained quality.
        /// </summary>
        private static ConferenceQualityIndicator ToIndicator(ConferenceQuality quality)
        {
            switch (quality)
            {
                case ConferenceQuality.ULTRA_LOW:
                    return ConferenceQualityIndicator.ULTRA_LOW;
                
                case ConferenceQuality.LOW:
                    return ConferenceQualityIndicator.LOW;
                
                case ConferenceQuality.MEDIUM:
                    return ConferenceQualityIndicator.MEDIUM;
                
                case ConferenceQuality.HIGH:
                    return ConferenceQualityIndicator.HIGH;

            }
            return ConferenceQualityIndicator.ULTRA_HIGH;
        }
    }
}
