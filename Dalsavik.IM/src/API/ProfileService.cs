/*
 * Manages the user's own profile: loading it, presence, avatar, email addresses and phone numbers.
 * Each operation copies its arguments into a request and hands it with the caller's callback to
 * the executor, returning nothing itself. Three handlers subscribed to broker events for the own
 * presence, avatar and profile re-raise them as public events, with this service as sender and the
 * payload wrapped in a new notification.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class ProfileService : IProfileService
	{
		/// <summary>
		/// Single executor shared by every request method; set once in the constructor.
		/// </summary>
		private readonly IRequestExecutor m_executor;

		public ProfileService(IRequestExecutor executor)
		{
			m_executor = executor;
		}

		public event EventHandler<NotificationEventArgs<PresenceNotification>> OnPresenceUpdated;
		public event EventHandler<NotificationEventArgs<GuidNotification>> OnAvatarUpdated;
		public event EventHandler<NotificationEventArgs<UserProfileNotification>> OnProfileUpdated;

		public void LoadProfile(Action<Model.ExecutionCallback<UserProfileLoadedResult>> callback)
		{
			m_executor.DispatchAsync(new LoadOwnProfileRequest(), callback);
		}

		public void ChangePresence(PresenceType newPresence, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new UpdatePresenceRequest()
			{
				NewPresence = newPresence,
			}, callback);
		}

		/// <summary>
		/// The new avatar is sent as raw bytes, and the callback's result type is GuidResult; the
		/// avatar event below also carries a Guid.
		/// </summary>
		public void ChangeAvatar(byte[] newAvatar, Action<Model.ExecutionCallback<GuidResult>> callback)
		{
			m_executor.DispatchAsync(new UpdateAvatarRequest()
			{
				Avatar = newAvatar,
			}, callback);
		}

		public void AddEmail(string email, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new AddEmailRequest()
			{
				Email = email
			}, callback);
		}

		public void RemoveEmail(string email, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new RemoveEmailRequest()
			{
				Email = email
			}, callback);
		}

		public void SetEmailAsDefault(string email, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new SetEmailAsDefaultRequest()
			{
				Email = email
			}, callback);
		}

		public void ResendValidationMail(string email, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new ResendValidationEmailRequest()
			{
				Email = email
			}, callback);
		}

		/// <summary>
		/// Adding takes the raw number plus a country code, while the remove, validate, set-default
		/// and resend calls below take only a normalized number, so callers need the normalized
		/// form to act on a number later.
		/// </summary>
		public void AddPhoneNumber(string phoneNumber, string countryCode, Action<Model.ExecutionCallback<PhoneAddedResult>> callback)
		{
			m_executor.DispatchAsync(new AddPhoneRequest()
			{
				PhoneNumber = phoneNumber, CountryCode = countryCode,
			}, callback);
		}

		public void RemovePhoneNumber(string phoneNumberNormalized, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new RemovePhoneRequest()
			{
				NormalizedPhoneNumber = phoneNumberNormalized
			}, callback);
		}

		/// <summary>
		/// The validation code goes into the request's ValidationConde property together with the
		/// normalized number.
		/// </summary>
		public void ValidatePhoneNumber(string phoneNumberNormalized, string validationCode, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new ValidatePhoneRequest()
			{
				NormalizedPhoneNumber = phoneNumberNormalized,
				ValidationConde = validationCode
			}, callback);
		}

		public void SetPhoneAsDefault(string normalizedPhoneNumber, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new SetPhoneAsDefaultRequest()
			{
				NormalizedPhoneNumber = normalizedPhoneNumber
			}, callback);
		}

		public void ResendValidationPhone(string normalizedPhoneNumber, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new ResendValidationPhoneRequest()
			{
				NormalizedPhoneNumber = normalizedPhoneNumber
			}, callback);
		}

		[SubscribesTo("OwnPresenceUpdated")]
		public void OwnPresenceUpdated(object sender, PresenceEventArgs e)
		{
			// If no handler is attached the presence change is not forwarded; the same holds for
			// the avatar and profile handlers below.
			if (OnPresenceUpdated != null)
				OnPresenceUpdated(this, new NotificationEventArgs<PresenceNotification>(new PresenceNotification(e.Presence)));
		}

		[SubscribesTo("OwnAvatarUpdated")]
		public void OwnAvatarUpdated(object sender, GuidEventArgs e)
		{
			// Only the Guid from the event is passed on, not any image bytes.
			if (OnAvatarUpdated != null)
				OnAvatarUpdated(this, new NotificationEventArgs<GuidNotification>(new GuidNotification(e.Guid)));
		}

		[SubscribesTo("OwnProfileUpdated")]
		public void OwnProfileUpdated(object sender, UserProfileEventArgs e)
		{
			if (OnProfileUpdated != null)
				OnProfileUpdated(this, new NotificationEventArgs<UserProfileNotification>(new UserProfileNotification(e.Profile)));
		}
	}
}
