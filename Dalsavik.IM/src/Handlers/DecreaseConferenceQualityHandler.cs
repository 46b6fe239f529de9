/*
 * Asks the media server to lower a conference's quality, and records the asked quality locally
 * only when that call returns normally. Handle opens a media session keyed by the conference id.
 * DoDecreaseQuality sends the conference id, security token and user session id, together with the
 * quality translated by ToIndicator. ChangeAskedQuality runs only after the request has returned.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using DecreaseConferenceQualityRequest = Dalsavik.IM.Model.Requests.DecreaseConferenceQualityRequest;

namespace Dalsavik.IM.Handlers
{
    internal class DecreaseConferenceQualityHandler : OneWayRequestHandler<DecreaseConferenceQualityRequest>
    {
        private readonly IMediaSessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;

        public DecreaseConferenceQualityHandler(IMediaSessionStore sessionStore, IUserSessionHolder sessionHolder)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
        }

        public override void Handle(DecreaseConferenceQualityRequest request)
        {
            using (var session = m_sessionStore.OpenMediaSession(request.Conference.Id))
            {
                // A RequestExpectationException from the server call is swallowed and the method
                // returns early, so the conference keeps its previous asked quality; any other
                // exception propagates and also skips the update.
                try
                {
                    DoDecreaseQuality(session, request);
                }
                catch (RequestExpectationException)
                {
                    return;
                }
                // Passes true as the second argument, where the update handler passes false for
                // the same call.
                request.Conference.ChangeAskedQuality(request.Quality, true);
            }
        }

        protected virtual void DoDecreaseQuality(ISession session, DecreaseConferenceQualityRequest request)
        {
            // request.Conference must be non-null, since its Id and SecurityToken are read to
            // build the message; a HIGH request, for example, goes out with the HIGH indicator.
            session.Request(RequestBuilder.DecreaseConferenceQuality(request.Conference.Id.ToByteString(),
                                                                     request.Conference.SecurityToken,
                                                                     m_sessionHolder.Id.ToByteString(),
                                                                     ToIndicator(request.Quality)));
        }

        /// <summary>
        /// Any value without its own case, AUTO included, maps to ULTRA_HIGH, the unconstrained quality.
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
