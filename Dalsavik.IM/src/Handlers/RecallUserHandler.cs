/*
 * Sends a one-way recall for a list of users into a conference. Handle wraps the overridable
 * DoRecall in a session that is disposed afterwards, and nothing is returned.
 */
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;


namespace Dalsavik.IM.Handlers
{
    internal class RecallUserHandler : OneWayRequestHandler<RecallRequest>
    {
        private readonly ISessionStore m_sessionStore;
                
        public RecallUserHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;            
        }
        
        public override void Handle(RecallRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoRecall(session, request);
            }
        }

        protected virtual void DoRecall(ISession session, RecallRequest request)
        {
            // Each user id is converted on its own through a lazy Select. The conference id and
            // security token identify the conference the users are recalled to.
            session.Request(RequestBuilder.Recall(request.UserIds.Select(id => id.ToByteString()), request.Conference.Id.ToByteString(), request.Conference.SecurityToken)); 
        }       
    }
}
