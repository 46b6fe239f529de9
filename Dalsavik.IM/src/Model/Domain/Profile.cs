/*
 * Profile types build on one another, starting from BaseProfile, which keeps the request executor
 * and the identity and photo fields. ShortProfile adds a profile type and Profile adds presence
 * and editable contact details. UserProfile adds phone numbers and emails, and commits itself to
 * the server through an update request. A converter maps the protocol's short profile type onto
 * the domain ProfileType.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    internal class BaseProfile : IBaseProfile
	{
		/// <summary>
		/// Protected so the derived profiles dispatch their own requests, such as the update in
		/// UserProfile, through the executor given at construction.
		/// </summary>
		protected readonly IRequestExecutor m_executor;

		public BaseProfile(IRequestExecutor executor)
		{
			this.m_executor = executor;
		}

        public Guid UserId { get; set; }
        public string Nickname { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public Guid PhotoId { get; set; }

		/// <summary>
		/// The request uses the current PhotoId, so the photo id must be set before loading; the
		/// avatar arrives only through the callback.
		/// </summary>
		public void LoadAvatar(Action<ExecutionCallback<AvatarLoadedResult>> callback)
		{
			this.m_executor.DispatchAsync<AvatarLoadedResult>(new LoadAvatarRequest()
			{
                PhotoId = this.PhotoId
			}, callback);
		}
	}

    internal class ShortProfile : BaseProfile, IShortProfile
    {
        protected readonly IRequestExecutor Executor;

        public ShortProfile(IRequestExecutor executor) : base(executor)
        {
        }

        /// <summary>
        /// Virtual so derived profiles can override the type.
        /// </summary>
        public virtual ProfileType Type
        {
            get; set;
        }
    }

	internal class Profile : BaseProfile, IProfile
	{
		public Profile(IRequestExecutor executor) : base(executor)
		{
		}

        public String Login { get; set; }
        public PresenceType Presence { get; set; }
        public string Status { get; set; }
        public string Country { get; set; }
        public bool IsCountryEditable { get; set; }
        public string City { get; set; }
        public bool IsCityEditable { get; set; }
        public string Company { get; set; }
        public bool IsCompanyEditable { get; set; }
        public string JobTitle { get; set; }
        public bool IsJobTitleEditable { get; set; }
	}


    internal class UserProfile : Profile, IUserProfile
    {
        public UserProfile(IRequestExecutor executor) : base(executor)
        {

        }

        /// <summary>
        /// These lists back the read-only PhoneNumbers and Emails views, which return the same list
        /// objects, or null while unset.
        /// </summary>
        public List<PhoneNumber> InternalPhoneNumbers { get; set; }
        public List<Email> InternalEmails { get; set; }

        public IEnumerable<IPhoneNumber> PhoneNumbers { get { return InternalPhoneNumbers; } }
        public IEnumerable<IEmail> Emails { get { return InternalEmails; } }

		/// <summary>
		/// Places this profile object itself in the request, so the fields as they stand at
		/// dispatch are what gets sent.
		/// </summary>
		public void CommitUpdate(Action<ExecutionCallback> callback)
        {
			this.m_executor.DispatchAsync(new UpdateProfileRequest()
			{
				Profile = this
			}, callback);
		}
    }

	/// <summary>
	/// Any protocol profile type not listed, like DALSAVIK itself, maps to Dalsavik.
	/// </summary>
	internal static class ProfileTypeExtentions
	{
        public static ProfileType ToProfileType(this Protobuf.Protocol.ShortProfileType profile)
		{
			switch (profile)
			{
				case (Protobuf.Protocol.ShortProfileType.DALSAVIK_SHORT_PROFILE):
					return ProfileType.Dalsavik;
				case (Protobuf.Protocol.ShortProfileType.EXTERNAL_SHORT_PROFILE):
					return ProfileType.External;
                case (Protobuf.Protocol.ShortProfileType.DEMO_SHORT_PROFILE):
					return ProfileType.Demo;
				default:
					return ProfileType.Dalsavik;
			}
		}
	}
}
