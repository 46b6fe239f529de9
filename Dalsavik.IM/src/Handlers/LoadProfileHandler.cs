/*
 * Fetches one user's profile from the server and attaches it to the matching stored contact, if
 * there is one. DoLoad wraps the single requested user id in a one-element list for the profile
 * request. Handle then maps only the first profile in the reply, looks up a contact by that
 * profile's user id and sets its Profile. The attribute marks the class obsolete and points to the
 * handler that loads several profiles.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using System.Linq;
using LoadProfileRequest = Dalsavik.IM.Model.Requests.LoadProfileRequest;
using Contact = Dalsavik.IM.Model.Domain.Contact;
using Profile = Dalsavik.IM.Model.Domain.Profile;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	[Obsolete("Use LoadProfilesHandler instead")]
	internal class LoadProfileHandler : RequestHandler<LoadProfileRequest, ProfileLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IContactRepository m_contactRepository;

		// ReSharper disable once UnusedMember.Global
		public LoadProfileHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IContactRepository contactRepository)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
			m_contactRepository = contactRepository;
		}

		public override Response Handle(LoadProfileRequest request)
		{
			ProfileLoadedResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			{
				// First() throws InvalidOperationException when the reply has no profiles. Any
				// profiles after the first are ignored.
				Profile profile = m_mappingEngine.Map<Profile>(response.ProfilesList.First());
				// The lookup uses the id from the returned profile, not the id from the request.
				Contact contact = m_contactRepository.FindById(profile.UserId);
				// With no stored contact, the profile is only returned and nothing in the
				// repository changes.
				if (contact != null)
				{
					contact.Profile = profile;
				}
				return new ProfileLoadedResult { Profile = profile };
			}
		}

		protected virtual ProfileLoadedResponse DoLoad(ISession session, LoadProfileRequest request)
		{
			// The user id is converted with ToByteString and wrapped in a list holding that one
			// id, which is the form the profile request takes.
			ProfileLoadedResponse response = session.Request<ProfileLoadedResponse>(Protobuf.Model.RequestBuilder.LoadProfile(new List<Google.ProtocolBuffers.ByteString>() { request.UserId.ToByteString() }), DalsavikResponse.ProfileLoadedResponse);
			return response;
		}
	}
}
