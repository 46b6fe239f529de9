/*
 * Downloads an avatar image by its photo Id and returns the raw bytes.
 */
using System;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LoadAvatarRequest = Dalsavik.IM.Model.Requests.LoadAvatarRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoadAvatarHandler : RequestHandler<LoadAvatarRequest, AvatarLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;

        /// <summary>
        /// The lock is static, so every handler instance shares it. Only one avatar request is in
        /// flight at a time, and the others wait at the lock.
        /// </summary>
        private static readonly object AvatarLoadingLock = new object();

        public LoadAvatarHandler(ISessionStore sessionStore)
        {
            this.m_sessionStore = sessionStore;
        }

        public override Response Handle(LoadAvatarRequest  request)
        {
            AvatarLoadedResponse response;

            lock (AvatarLoadingLock)
            {
                using (var session = m_sessionStore.OpenSession())
                {
                    response = DoLoad(session, request);
                }
            }

            // The photo byte string is copied into a plain byte array for the result.
            return new AvatarLoadedResult {Avatar = response.Photo.ToByteArray()};
        }

        protected virtual AvatarLoadedResponse DoLoad(ISession session, LoadAvatarRequest request)
        {
            return session.Request<AvatarLoadedResponse>(RequestBuilder.LoadAvatar(FromGuid(request.PhotoId)),
                DalsavikResponse.AvatarLoadedResponse);
        }

        private static ByteString FromGuid(Guid guid)
        {
            // Guid.ToByteArray yields 16 bytes with the first three fields in little-endian order.
            // That byte order is what the server receives as the photo Id.
            return ByteString.CopyFrom(guid.ToByteArray());
        }
    }
}
