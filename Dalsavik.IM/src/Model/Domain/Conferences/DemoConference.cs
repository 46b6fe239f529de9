/*
 * Runs a conference in demo mode, where the constructor and CurrentUserId create a fake user
 * session whenever none exists. Users are registered locally with AddDemoUser and reach the audio
 * path only when AddActiveUser looks them up, raises UserJoined and hands them to the audio
 * session with their ssrc. Inviting is unsupported, and leaving is dispatched asynchronously as a
 * LeaveDemoConferenceRequest.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using AutoMapper;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Conferences
{
	internal class DemoConference: BaseConference
	{
		internal static DemoConference Current { get; set; }

		public override bool IsDemo
		{
			get
			{
				return true;
			}
		}

        public DemoConference(IRequestExecutor requestExecutor, IMappingEngine mappingEngine, IEnvironment environment, IUserSessionHolder userSessionHolder, IAudioService audioService)
            : base(requestExecutor, mappingEngine, environment, audioService, userSessionHolder)
		{
            if (!m_userSessionHolder.HasSession)
                m_userSessionHolder.createFake();
		}

        public override void  Invite(Guid userId, Action<ExecutionCallback> callback)
		{
			throw new NotSupportedException();
		}

		public override void Invite(IEnumerable<Guid> userIds, Action<ExecutionCallback> callback)
		{
            throw new NotSupportedException();
		}

        public override void Leave(System.Action<ExecutionCallback> callback)
		{
			RequestExecutor.DispatchAsync
				(new LeaveDemoConferenceRequest() { Conference = this}, callback);
        }

        internal override Guid CurrentUserId
        {
            get
            {
                // Checked on every read, so an id is returned even if the session is absent when
                // this property is read.
                if (!m_userSessionHolder.HasSession)
                    m_userSessionHolder.createFake();
                return m_userSessionHolder.Id;
            }
        }

		internal void AddDemoUser(ShortProfile profile)
		{
            BaseConferenceUser user;
            lock (UsersDictionary) 
            {
                // Demo users start on air with a Windows device type and take their id from the
                // profile.
                user = new DemoConferenceUser() { UserId = profile.UserId, Status = ConferenceUserStatus.ONAIR, DeviceType = UserDeviceType.Windows, Profile = profile };
				// Dictionary.Add throws ArgumentException if a user with this id is already
				// present.
				UsersDictionary.Add(user.UserId, user);
            }
		}
		
		/// <summary>
		/// The quality and deviceType arguments are not used here; a demo user keeps the values it
		/// was created with.
		/// </summary>
		protected override void AddActiveUser(Guid participantId, long ssrc, ConferenceQuality quality, UserDeviceType? deviceType = null)
		{
			BaseConferenceUser user = null;
			lock (UsersDictionary)
			{
				if (UsersDictionary.TryGetValue(participantId, out user))
                {
                    RaiseUserJoined(new NotificationEventArgs<UserNotification>(new UserNotification(user)));
                }
			}

			// The audio source is added after the lock on UsersDictionary is released.
			m_audioSession.AddSource(user, ssrc);
		}

		protected override void Dispose(bool disposing)
		{
			// Only the audio session is released here, and only when disposing is true.
			if (disposing)
			{
				m_audioSession.Dispose();
			}
		}
	}
}
