/*
 * Looks up the PSTN phone number for a node by its binary id and level. DoSerachPstnPhone sends
 * SearchPstnPhoneNumber and waits for a PstnPhoneNumberFoundResponse. Handle disposes the session
 * and maps the whole response directly to a PstnPhoneNumberResult with AutoMapper, so any result
 * fields come only from that mapping.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using SearchPstnPhoneNumberRequest = Dalsavik.IM.Model.Requests.SearchPstnPhoneNumberRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class SearchPstnPhoneNumberHandler : RequestHandler<SearchPstnPhoneNumberRequest, PstnPhoneNumberResult>
    {
        #region ctor

        public SearchPstnPhoneNumberHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
        {
            m_mappingEngine = mappingEngine;
            m_sessionStore = sessionStore;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<SearchPstnPhoneNumberRequest,PstnPhoneNumberResult>

        public override Response Handle(SearchPstnPhoneNumberRequest request)
        {
            // The null start value only matters if the session block throws, and in that case the
            // method does not reach the mapping.
            PstnPhoneNumberFoundResponse response = null;
            using (ISession session = m_sessionStore.OpenSession())
            {
                response = DoSerachPstnPhone(session, request);
            }
            return m_mappingEngine.Map<PstnPhoneNumberResult>(response);
        }

        protected virtual PstnPhoneNumberFoundResponse DoSerachPstnPhone(ISession session,
            SearchPstnPhoneNumberRequest request)
        {
            // NodeId is converted to a ByteString for the protobuf request, while NodeLevel is
            // passed as it is.
            PstnPhoneNumberFoundResponse response = session.Request<PstnPhoneNumberFoundResponse>(
                            RequestBuilder.SearchPstnPhoneNumber(request.NodeId.ToByteString(), request.NodeLevel),
                            DalsavikResponse.PstnPhoneNumberFoundResponse);
            return response;
        }

        #endregion
        #endregion

        #region Fields
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        #endregion
    }
}
