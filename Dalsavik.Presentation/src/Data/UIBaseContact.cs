using System;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Data
{
	/// <summary>
	/// Represent a Contact in the application framework, It is a view model of an IContact object
	/// It can be either a contact. an online contact, a chat history user, a conference history user ... it all depends on the context how
	/// We want to use the class.
	/// </summary>
	public class UIBaseContact : ObservableObject, IDisposable, IProfilImage
	{

		#region constructors


		/// <summary>
		/// CTOR, needed 
		/// </summary>
		protected UIBaseContact() { }

		/// <summary>
		/// MockCTOR
		/// </summary>
		public UIBaseContact(Guid ID)
		{
 
			// Setting UserID also marks the local user as already in the contact list.
			UserID = ID; 
		}

		public UIBaseContact(IContact contact)
		{
			UserID = contact.UserId;
			Login = contact.Login;
			NickName = contact.Nickname;
			// The group is taken only from an IContact. The other constructors leave it at its
			// default value.
			m_groupID = contact.GroupId;
		}
 
		/// <summary>
		/// CTOR, we need a profile on top of it 
		/// </summary>
		/// <param name="profile"></param>
		public UIBaseContact(IBaseProfile profile)
		{
			UserID = profile.UserId; 
			internalSetProfile(profile);
		}

		#endregion



		#region Profile 
		/// <summary>
		/// Gets the internal profile
		/// </summary>
		public IBaseProfile Profile
		{
			get { return m_ContactProfile; }
		}

		#endregion

		#region UserProfileInformation 

		/// <summary>
		/// Image path property of the IProfilImage interface. It allows ImageLoader to have an base interface.
		/// </summary>
		public Uri ImagePath { set { Avatar = value; } }

		public const string LoginPropertyName = "Login";
		/// <summary>
		/// FirstName property
		/// </summary>
		public const string FirstNamePropertyName = "FirstName";
		/// <summary>
		/// LastName property
		/// </summary>
		public const string LastNamePropertyName = "LastName";
		/// <summary>
		/// NickName property
		/// </summary>
		public const string NickNamePropertyName = "NickName";

		public virtual GroupId GourpId
		{
			get { return m_groupID; }
		}

		protected internal virtual void internalSetProfile(IBaseProfile profile)
		{

			m_ContactProfile = profile;
			m_LastName = profile.Lastname;
			m_FirstName = profile.Firstname;
			m_NickName = profile.Nickname;
			// Setting the profile starts an avatar load, which later comes back through ImagePath
			// into Avatar.
			ViewModelLocator.Instance.ImageLoader.LoadAvatar(this, false);
		}


		internal virtual void RefreshPriority(bool use) { }



		public void SetProfile(IBaseProfile profile)
		{
			internalSetProfile(profile);
			// Passing null tells bindings that every property may have changed, because the fields
			// were written directly without notifications.
			RaisePropertyChanged(null);
		}

		/// <summary>
		/// Return true if the nickname differ from the first and last name
		/// </summary>
		public bool IsNickDiffer { get { return NickName != null && ((NickName.ToLower()) != (FirstName + " " + LastName).ToLower()); } }

		/// <summary>
		/// Local member
		/// </summary>
		protected Guid m_UserID;
		/// <summary>
		/// Contact ID property
		/// </summary>
		public const string ContactIDPropertyName = "UserID";
		/// <summary>
		/// Local member
		/// </summary>
		protected string m_FirstName;

		/// <summary>
		/// Local member
		/// </summary>
		protected string m_LastName;
		/// <summary>
		/// Local member
		/// </summary>
		protected string m_NickName;
		/// <summary>
		/// Local member
		/// </summary>
		protected string m_Login;
		/// <summary>
		/// Gets the UserID unique identifier for this user
		/// </summary>
		public Guid UserID
		{
			get { return m_UserID; }
			protected set
			{
				if (m_UserID == value)
					return;

				m_UserID = value;
				// The local user is always treated as already listed, so AddToContactList stays
				// disabled for them.
				if (m_UserID == ViewModelLocator.Instance.Profile.UserID)
					IsInContactList = true; 
				
				RaisePropertyChanged(ContactIDPropertyName);
			}
		}

		/// <summary>
		/// Gets or sets the FirstName
		/// </summary>
		public string FirstName
		{
			get { return m_FirstName; }
			set
			{
				if (m_FirstName == value)
					return;

				m_FirstName = value;

				RaisePropertyChanged(FirstNamePropertyName);
			}
		}

		/// <summary>
		/// Gets or sets the LastName
		/// </summary>
		public string LastName
		{
			get { return m_LastName; }
			set
			{
				if (m_LastName == value)
					return;

				m_LastName = value;

				RaisePropertyChanged(LastNamePropertyName);
			}
		}

		/// <summary>
		/// Gets or sets the NickName
		/// </summary>
		public string NickName
		{
			get { return m_NickName; }
			set
			{
				if (m_NickName == value)
					return;

				m_NickName = value;
				RaisePropertyChanged(NickNamePropertyName);
			}
		}
		/// <summary>
		/// Gets or sets the Login
		/// </summary>
		public string Login
		{
			get { return m_Login; }
			set
			{
				if (m_Login == value)
					return;

				m_Login = value;
				RaisePropertyChanged(LoginPropertyName);
			}
		}

		/// <summary>
		/// Class property
		/// </summary>
		protected Uri m_Avatar = DefaultAvatar;
		/// <summary>
		/// User avatar property
		/// </summary>
		public const string AvatarPropertyName = "Avatar";
		/// <summary>
		/// Gets or sets the Avatar
		/// </summary>
		public Uri Avatar
		{
			get { return m_Avatar; }
			set
			{
				if (m_Avatar == value)
					return;

				// Any assigned avatar, even one equal to the default, marks the contact as having
				// its own avatar.
				HaveAvatar = true;
				m_Avatar = value;

				RaisePropertyChanged(AvatarPropertyName);
			}
		}


		static Uri DefaultAvatar = new Uri("pack://application:,,,/Dalsavik.Windows.Resources;component/Images/Icons/Contacts/DefaultAvatar.png", UriKind.RelativeOrAbsolute);

		/// <summary>
		/// Local member
		/// </summary>
		bool m_HaveAvatar = false;

		public bool HaveAvatar
		{
			get { return m_HaveAvatar; }
			private set
			{
				if (m_HaveAvatar == value)
					return;

				m_HaveAvatar = value;
				RaisePropertyChanged(HaveAvatarPropertyName);
			}
		}

		public const string HaveAvatarPropertyName = "HaveAvatar";


		#endregion

		#region Duplicated 

		#region internal Copy
		/// <summary>
		/// Fields are written directly so that no per-property notification is raised. Callers must
		/// raise the change themselves, as CopyFrom does.
		/// </summary>
		protected internal virtual void internalCopy(UIBaseContact source)
		{
			m_Avatar = source.Avatar;
			m_HaveAvatar = source.m_HaveAvatar;
			m_Login = source.Login;
			m_LastName = source.LastName;
			m_FirstName = source.FirstName;
			m_NickName = source.NickName;
			m_UserID = source.UserID;
			m_IsInContactList = source.IsInContactList;
		}
		#endregion

		public void CopyFrom(UIBaseContact source)
		{
			internalCopy(source);
			RaisePropertyChanged(null);
		}


		/// <summary>
		/// Gets or sets the IsInContactList
		/// </summary>
		public bool IsInContactList
		{
			get { return m_IsInContactList; }
			protected set
			{
				if (m_IsInContactList == value)
					return;

				m_IsInContactList = value;
				RaisePropertyChanged(IsInContactListPropertyName);
			}
		}
		/// <summary>
		/// Class Property 
		/// </summary>
		bool m_IsInContactList = false;
		/// <summary>
		/// IsInContactList property
		/// </summary>
		public const string IsInContactListPropertyName = "IsInContactList";

		#endregion

		#region AddToContactList 
		/// <summary>
		/// Local member
		/// </summary>
		RelayCommand m_AddToContactList = null;

		/// <summary>
		/// Adds the current contact to the contact list of the user
		/// </summary>
		public RelayCommand AddToContactList
		{
			get
			{
				// The command can run only while the contact is not yet listed. It then marks the
				// contact listed and invited without waiting for the server.
				return m_AddToContactList ?? (m_AddToContactList = new RelayCommand(() =>
				{
					Invite();
					IsInContactList = true;
					IsInvited = true; 
				}, () => { return IsInContactList == false; }));
			}
		}


		/// <summary>
		/// Local member
		/// </summary>
		bool m_IsInvited = false;

		public bool IsInvited
		{
			get { return m_IsInvited; }
			set
			{
				if (m_IsInvited == value)
					return;

				m_IsInvited = value; 
				RaisePropertyChanged(IsInvitedPropertyName);
			}
		}

		/// <summary>
		/// Model object changeable Property name notification
		/// </summary>
		public const string IsInvitedPropertyName = "IsInvited";

		protected virtual bool Invite()
		{
			// No invitation is sent for a contact that is already listed, which includes the local
			// user.
			if (IsInContactList == false)
			{
				ViewModelLocator.Instance.ContactManager.InviteContact(this.UserID); 
				return true;
			}

			return false;
		}

		#endregion


		#region Events management 


		#region LinkTo 


		public virtual void LinkTo(UIBaseContact source)
		{
			// Any earlier source is detached first, so one contact never follows two sources at
			// once.
			if (m_linkedTo != null)
				m_linkedTo.PropertyChanged -= source_PropertyChanged;

			m_linkedTo = source;
			// The values are copied once right away, and after that again on every change of the
			// source.
			CopyFrom(m_linkedTo);

			m_linkedTo.PropertyChanged += source_PropertyChanged;
		}

		#endregion

		#region UnlinkTo
		public virtual void UnLinkTo()
		{
			if (m_linkedTo != null)
				m_linkedTo.PropertyChanged -= source_PropertyChanged;

			m_linkedTo = null;
		}

		void source_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Any single property change copies the whole source, so all fields stay in step with
			// it.
			CopyFrom(m_linkedTo);
		}

		#endregion

		#endregion

		/// <summary>
		/// Local member
		/// </summary>
		protected UIBaseContact m_linkedTo = null;


		#region IDisposable

		public virtual void Dispose()
		{
			// Disposing only detaches from the linked source. The reference itself is kept.
			if (m_linkedTo != null)
				m_linkedTo.PropertyChanged -= source_PropertyChanged;
		}

		#endregion


		IBaseProfile m_ContactProfile;


		GroupId m_groupID;

	}
}
