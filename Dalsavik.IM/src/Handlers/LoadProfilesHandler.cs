/*
 * Fetches profiles for a set of user ids in one server request and attaches each one to its stored
 * contact. DoLoad converts the requested id collection to byte strings for the profile request.
 * Handle maps every returned profile, adds it to the result list in reply order, and sets it on
 * the contact with the same user id when one exists. Unlike the single-profile handler, an empty
 * reply is not an error.
 */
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
using Contact = Dalsavik.IM.Model.Domain.Contact;
using Profile = Dalsavik.IM.Model.Domain.Profile;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoadProfilesHandler : RequestHandler<LoadProfilesRequest, ProfilesLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IContactRepository m_contactRepository;

		// ReSharper disable once UnusedMember.Global
		public LoadProfilesHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IContactRepository contactRepository)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
			m_contactRepository = contactRepository;
		}

		public override Response Handle(LoadProfilesRequest request)
		{
			ProfileLoadedResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			{
				List<Profile> profiles = new List<Profile>();
				// Select is lazy, so each profile is mapped just before its own loop pass. For
				// example, a reply with three profiles where only the second user is a stored
				// contact gives a result list of three, and only that one contact gets a new
				// Profile.
				foreach (Profile profile in response.ProfilesList.Select(p => m_mappingEngine.Map<Profile>(p)))
				{
					profiles.Add(profile);
					Contact contact = m_contactRepository.FindById(profile.UserId);
					// Profiles of users who are not stored contacts still go into the result; only
					// the repository update is skipped.
					if (contact != null)
					{
						contact.Profile = profile;
					}
				}
				// When the reply holds no profiles, the loop never runs and the result gets an
				// empty list.
				return new ProfilesLoadedResult { Profiles = profiles };
			}
		}

		protected virtual ProfileLoadedResponse DoLoad(ISession session, LoadProfilesRequest request)
		{
			ProfileLoadedResponse response = session.Request<ProfileLoadedResponse>(Protobuf.Model.RequestBuilder.LoadProfile(request.UserIds.ToByteString()), DalsavikResponse.ProfileLoadedResponse);
			return response;
		}
	}
}
