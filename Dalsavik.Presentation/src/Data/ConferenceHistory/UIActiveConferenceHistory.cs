/*
 * Presents a live conference activity as an entry in the activities list. The constructor copies
 * date, conference info and status from the source activity, subscribes to its status,
 * invited-user and reload events, and starts loading participants on a background task. Status
 * changes go through the Kind setter, which updates IsJoinable, raises notifications and, on Dead,
 * asks the owning view model to drop the entry. Bulk loading and single additions both lock on the
 * instance and apply collection changes on the UI thread. Dispose cancels and waits for the loader
 * before detaching the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Messages;
using Dalsavik.IM.Model.Exceptions;
using log4net;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Tools.Threading;
using System.Threading.Tasks;
using System.Threading;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.Presentation.Data.ConferenceHistory
{
	public class UIActiveConferenceHistory : UIBaseContactsActivity, IUIConferenceHistoryActivity
	{

		#region internal implementation 


		internal UIActiveConferenceHistory(IActiveConferenceHistory source, ActivitiesViewModel owner)
		{
			m_ActivitiesManager = owner;
			m_conferenceActivity = source;
			m_myID = ViewModelLocator.Instance.Profile.UserID;
			m_ContactManager = ViewModelLocator.Instance.ContactManager;
			ConferenceInfos = new UIConferenceInfo(((IHistory)m_conferenceActivity).ConferenceInfos);
			Date = ((IHistory)m_conferenceActivity).Date;
			// m_Kind starts as Dead and the setter ignores equal values, so a source that is
			// already Dead at construction schedules no removal.
			Kind = DalsavikApiExtensions.ToInternal(m_conferenceActivity.Status);

			m_conferenceActivity.OnStatusUpdated += m_conferenceActivity_OnStatusUpdated;
			m_conferenceActivity.OnNewInvitedUser += m_conferenceActivity_OnNewInvitedUser;
			((IHistory)m_conferenceActivity).OnReloadActivity += m_conferenceActivity_OnReloadActivity;

			// Starts the background load; the constructor returns without waiting for it.
			LoadContacts();
		}

		/// <summary>
		/// Re-reads date, conference info and status from the source, then starts a fresh contact
		/// load.
		/// </summary>
		void m_conferenceActivity_OnReloadActivity(object sender, NotificationEventArgs<ReloadNotification> e)
		{
			Date = ((IHistory)m_conferenceActivity).Date; 
			ConferenceInfos = new UIConferenceInfo(((IHistory)m_conferenceActivity).ConferenceInfos); 
			Kind = DalsavikApiExtensions.ToInternal(m_conferenceActivity.Status);
			LoadContacts();
		}

		/// <summary>
		/// Stops the contact loading and detaches from the activity events
		/// </summary>
		public override void Dispose()
		{
			// Cancelling first lets the loader exit at its next token check, so the Wait below
			// does not block for a full load.
			if (m_token != null)
				m_token.Cancel();

			if (m_loadingTask != null)
			{
				try
				{
					// If the token was cancelled before the task started, Wait throws an
					// AggregateException; it is swallowed so Dispose can go on.
					m_loadingTask.Wait();
				}
				catch (AggregateException)
				{
				}
				Dalsavik.Tools.Threading.TaskExtensions.TryDispose(m_loadingTask, true);
			}

			// Handlers are detached only after the loader has finished.
			m_conferenceActivity.OnStatusUpdated -= m_conferenceActivity_OnStatusUpdated;
			m_conferenceActivity.OnNewInvitedUser -= m_conferenceActivity_OnNewInvitedUser;
			((IHistory)m_conferenceActivity).OnReloadActivity -= m_conferenceActivity_OnReloadActivity;

			base.Dispose();
		}

		void m_conferenceActivity_OnStatusUpdated(object sender, NotificationEventArgs<ActivityStatusNotification> e)
		{
			Kind = DalsavikApiExtensions.ToInternal(e.Notification.NewStatus);
		}

		void m_conferenceActivity_OnNewInvitedUser(object sender, NotificationEventArgs<ShortProfileNotification> e)
		{
			try
			{
				if (e != null && e.Notification != null)
				{
					var profile = e.Notification.Profile;
					// The current user is never added as a participant.
					if (m_myID != profile.UserId)
						AddContact(m_ContactManager.GetOrCreateContact(profile));
				}
			}
			catch (IMException exc)
			{
				// Domain exceptions are logged at Info, anything else at Error.
				_log.Info("OnNewInvitedUser failed", exc);
			}
			catch (Exception exc)
			{
				_log.Error("OnNewInvitedUser failed", exc);
			}
		}

		static ILog _log = LogManager.GetLogger(typeof(UIActiveConferenceHistory));




		#region Contacts

		/// <summary>
		/// Load lazyly the list properly 
		/// </summary>
		private void LoadContacts()
		{
			m_token = new CancellationTokenSource();
			// The token goes both to StartNew, so a task not yet started is cancelled outright,
			// and into the loop for cooperative checks.
			m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(m_token.Token), m_token.Token);
		}

		private void LoadContactsTask(CancellationToken token)
		{
			// Shares the instance lock with AddContact, so a bulk load and a single addition never
			// interleave their checks.
			lock (this)
			{
				try
				{
					var lst = new List<UIBaseContact>();

					// With no source contacts, the existing Contacts list is left untouched and
					// only the owner label is rebuilt.
					if (m_conferenceActivity.Contacts.Any() == false)
					{
						GenerateOwnerLabel();
						return;
					}

					if (token.IsCancellationRequested)
						return;

					// Example: source contacts A, me, A, B give ids {A, B}.
					var ids = m_conferenceActivity.Contacts
						.Where(profile => m_myID != profile.UserId)
						.Select(profile => profile.UserId)
						.Distinct();

					if (token.IsCancellationRequested)
						return;

					var added = new HashSet<Guid>();
					foreach (var profile in m_conferenceActivity.Contacts.Where(p => ids.Contains(p.UserId)))
					{
						if (token.IsCancellationRequested)
							return;

						// The added set keeps the first profile seen per user, so A, A, B produces
						// two contacts, A and B.
						if (m_myID != profile.UserId && added.Add(profile.UserId))
							lst.Add(m_ContactManager.GetOrCreateContact(profile));
					}

					// The list is built off the UI thread, then Contacts is cleared and refilled
					// in one UI-thread step through the DelayNotifications scope.
					UIDispatcherHelper.CheckInvokeOnUI(() =>
						{
							Contacts.Clear();
							using (var enumr = Contacts.DelayNotifications())
								foreach (var entry in lst)
									enumr.Add(entry);
							GenerateOwnerLabel();
						});
				}
				catch (IMException exc)
				{
					_log.Info("LoadContacts failed", exc);
				}
				catch (Exception exc)
				{
					_log.Error("LoadContacts failed", exc);
				}
			}
		}

		/// <summary>
		/// Adds a contact to the activity contact list if it is not already there
		/// </summary>
		/// <param name="c">The contact instance</param>
		private void AddContact(UIBaseContact c)
		{
			lock (this)
			{
				// The duplicate check runs under the lock, but the Add itself happens inside the
				// UI-thread callback.
				if (!Contacts.Contains(c))
					UIDispatcherHelper.CheckInvokeOnUI(() =>
						{
							Contacts.Add(c);
							GenerateOwnerLabel();
						});
			}
		}

		#endregion

		CancellationTokenSource m_token = null;
		Task m_loadingTask = null;
		private IActiveConferenceHistory m_conferenceActivity;
		private ActivitiesViewModel m_ActivitiesManager;

		private ContactManager m_ContactManager;

		#endregion


		/// <summary>
		/// Gets the unique key for this object if any
		/// </summary>
		public override string InternalKey
		{
			get { return ((IHistory)m_conferenceActivity).ActivityKey; }
		}


		#region ConferenceTitle 
		public override string  ConferenceTitle
		{	
			 get { return "Live Conference Details"; }
			 protected set { }
		}
		#endregion

		#region TimeStamp  
		public override long TimeStamp
		{
			// Negating the ticks makes later dates smaller, so an ascending sort puts newer
			// entries first; ticks 200 and 100 become -200 and -100.
			get { return -Date.Ticks; }
		}
		#endregion

		#region Kind 

		/// <summary>
		/// Gets the activity category
		/// </summary>
		public const string KindPropertyName = "Kind";

		/// <summary>
		/// Local member
		/// </summary>
		private ActiveConferenceStatus m_Kind = ActiveConferenceStatus.Dead;

		/// <summary>
		/// Gets the activity Kind
		/// </summary>
		public ActiveConferenceStatus Kind
		{
			get
			{
				return m_Kind;
			}
			internal set
			{
				// Equal values return early, with no notification and no removal.
				if (m_Kind == value)
					return;

				m_Kind = value;
				if (m_Kind == ActiveConferenceStatus.Dead)
					DispatcherHelper.CheckBeginInvokeOnUI(() => m_ActivitiesManager.RemoveActivity(this)); 

				// Only Joined and Reachable make the entry joinable.
				IsJoinable = (m_Kind == ActiveConferenceStatus.Joined || m_Kind == ActiveConferenceStatus.Reachable);

				// HasDetails is computed from m_Kind, so its change is announced together with
				// Kind.
				RaisePropertyChanged(HasDetailsPropertyName);
				RaisePropertyChanged(KindPropertyName);
			}
		}

		public const string HasDetailsPropertyName = "HasDetails";

		#endregion

		#region JoinCommand 
		/// <summary>
		/// Local relay command
		/// </summary>
		GalaSoft.MvvmLight.Command.RelayCommand m_JoinCommand = null;

		/// <summary>
		/// Join the active conference
		/// </summary>
		public override GalaSoft.MvvmLight.Command.RelayCommand JoinCommand
		{
			get
			{
				// The command is created on first access and reused afterwards.
				return m_JoinCommand ?? (m_JoinCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
				{
					// Creating is announced before the switch; the result is only read inside the
					// callback.
					ConferenceStateMessage.Send(null, ConferenceState.Creating);
					m_conferenceActivity.SwitchInto(res =>
						{
							bool retry = true; 
							try
							{
								// Reading Result can throw, in which case retry stays true.
								var conf = res.Result.Conference;

								ViewModelLocator.Instance.Conferences.SetCurentConference(conf);
								retry = false;
							}
							catch (IMException exc)
							{
								_log.Info("JoinCommand failed", exc);
							}
							catch (Exception exc)
							{
								_log.Error("JoinCommand failed", exc);
							}
							finally
							{
								// On any failure the core state is set back to OnLine.
								if (retry == true)
									CoreStateMessage.Send(CoreState.OnLine, null);
							}
						});
				}));
			}
		}

		#endregion


		#region IsActive

		/// <summary>
		/// Gets a value indicating whether the activity is active
		/// </summary>
		public override bool IsActive
		{ 
			// Every status except Dead counts as active; the setter is a no-op.
			get { return m_Kind != ActiveConferenceStatus.Dead; }
			protected set { }
		}

		#endregion

		#region HasDetails 

		/// <summary>
		/// Gets a value indicating if we have extended information to show to the user
		/// </summary>
		public override bool HasDetails
		{
			// Only the Reachable status has extended details.
			get { return m_Kind == ActiveConferenceStatus.Reachable; }
		}

		#endregion

		#region Category 

		/// <summary>
		/// Gets the sub setting group to display
		/// </summary>
		public override CustomGroup Category
		{
			get { return ConferenceHistoryCategory.Live; }
			protected set { }
		}

		#endregion
	}
}
