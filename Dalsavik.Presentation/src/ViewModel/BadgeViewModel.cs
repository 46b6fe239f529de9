/*
 * Shows counters for live, new, scheduled, missed and invitation activity, read from badges that
 * an IBadgeService loads asynchronously. Each badge's Value is routed by its BadgeType into one of
 * five integer properties. The view model subscribes to every badge's OnChanged so that later
 * changes update the same property. Cleanup removes those subscriptions. ReadScheduled asks the
 * scheduled-conferences badge to mark itself as read.
 */
using System;
using System.Threading;
using GalaSoft.MvvmLight;
using log4net;
using System.Collections.Generic;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Exceptions;
using System.Windows;
using Dalsavik.IM.Model.Domain;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using System.Linq;
using Dalsavik.Presentation.Data;
namespace Dalsavik.Presentation.ViewModel
{
    public class BadgeViewModel : LoadableViewModelBase
    {
        public const string LiveConferencesPropertyName = "LiveConferences";

        public const string NewMeetingsPropertyName = "NewMeetings";

        public const string ScheduledConferencesPropertyName = "ScheduledConferences";

        public const string MissedConferencesPropertyName = "MissedConferences";

        public const string InvitationsRecivedPropertyName = "InvitationsRecived";



        /// <summary>
        /// One logger shared by all instances; it records failures while loading the badges.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(BadgeViewModel));


        IBadgeService m_badgeSevices;

        /// <summary>
        /// Set when the load callback succeeds. It stays null until then, and MarkAsRead and
        /// Cleanup check for that.
        /// </summary>
        List<IBadge> m_badges;

        /// <summary>
        /// The constructor starts loading immediately, so badge callbacks can arrive right after
        /// construction.
        /// </summary>
        public BadgeViewModel(IBadgeService badges)
        {
            this.m_badgeSevices = badges;
            Load();

        }

        /// <summary>
        /// Copies a badge's Value into the property for its type. A null badge and any type without
        /// a case are ignored.
        /// </summary>
        void UpdateValue(IBadge badge)
        {
            if (badge == null)
                return;
            switch (badge.Type)
            {
                case BadgeType.LiveConferences:
                    LiveConferences = badge.Value;
                    break;
                case BadgeType.MissedConferences:
                    MissedConferences = badge.Value;
                    break;
                case BadgeType.InvitationsRecived:
                    InvitationsRecived = badge.Value;
                    break;
                case BadgeType.NewMeetings:
                    NewMeetings = badge.Value;
                    break;
                case BadgeType.ScheduledConferences:
                    ScheduledConferences = badge.Value;
                    break;
            }
        }

        /// <summary>
        /// The token is not passed on, so cancelling does not stop a LoadBadges call that has
        /// already started. The results arrive later in the callback.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            m_badgeSevices.LoadBadges(res =>
            {
                try
                {
                    // Copies the returned badges into a list, so Cleanup and MarkAsRead work on
                    // the same set of badges that were subscribed here.
                    m_badges = res.Result.Badges.ToList();
                    foreach (IBadge badge in m_badges)
                    {
                        UpdateValue(badge);
                        // Each badge's current value is copied before its handler is attached, so
                        // the property is already correct before any change arrives.
                        badge.OnChanged += new EventHandler(badge_OnChanged);
                    }
                }

                catch (IMException e)
                {
                    // IMException failures are logged at Info and any other exception at Error. In
                    // both cases no counters change beyond the badges already processed.
                    _log.Info("LoadActivities failed", e);
                }
                catch (Exception e)
                {
                    _log.Error("LoadActivities failed", e);
                }
            });

        }

        /// <summary>
        /// The sender is cast with as, so a sender that is not an IBadge becomes null and
        /// UpdateValue ignores it.
        /// </summary>
        void badge_OnChanged(object sender, EventArgs e)
        {
            IBadge badge = sender as IBadge;
            UpdateValue(badge);
        }

        /// <summary>
        /// Removes the OnChanged handler from each loaded badge. If the badges never loaded, there
        /// is nothing to remove.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
            if (m_badges == null)
                return;
            foreach (IBadge badge in m_badges)
            {
                badge.OnChanged -= new EventHandler(badge_OnChanged);
            }

        }

        int m_LiveConferences;

        public int LiveConferences
        {
            get
            {
                return m_LiveConferences;
            }

            set
            {
                if (m_LiveConferences == value)
                    return;
                m_LiveConferences = value;
                RaisePropertyChanged(LiveConferencesPropertyName);
            }
        }

        int m_NewMeetings;

        public int NewMeetings
        {
            get
            {
                return m_NewMeetings;
            }

            set
            {
                if (m_NewMeetings == value)
                    return;
                m_NewMeetings = value;
                RaisePropertyChanged(NewMeetingsPropertyName);
            }
        }

        int m_ScheduledConferences;
        public int ScheduledConferences
        {
            get
            {
                return m_ScheduledConferences;
            }

            // Private, so only the badges change this counter.
            private set
            {
                if (m_ScheduledConferences == value)
                    return;
                m_ScheduledConferences = value;
                RaisePropertyChanged(ScheduledConferencesPropertyName);
            }
        }

        int m_MissedConferences;
        public int MissedConferences
        {
            get
            {
                return m_MissedConferences;
            }

            private set
            {
                if (m_MissedConferences == value)
                    return;
                m_MissedConferences = value;
                RaisePropertyChanged(MissedConferencesPropertyName);
            }
        }


        int m_InvitationsRecived;
        public int InvitationsRecived
        {
            get
            {
                return m_InvitationsRecived;
            }

            set
            {
                if (m_InvitationsRecived == value)
                    return;

                m_InvitationsRecived = value;
                // The shared category count is updated at once on the calling thread; only the
                // SetUnread call is posted to the UI thread.
                Data.ContactsEvents.EventCategory.Recived.Count = m_InvitationsRecived;
                // The unread state is read on the UI thread, where the events list changes.
                DispatcherHelper.CheckBeginInvokeOnUI(() => ViewModelLocator.Instance.ContactsEvents.SetUnread(Data.ContactsEvents.EventCategory.Recived));
                RaisePropertyChanged(InvitationsRecivedPropertyName);
            }
        }

        void MarkAsRead(BadgeType type)
        {
            // m_badges is null before the badges load or after loading failed, so nothing is marked
            // then. This throws if two badges share a type.
            if (m_badges == null)
                return;
            IBadge badge = m_badges.Where(b => b.Type == type).SingleOrDefault(); ;
            if (badge == null)
                return;
            // The result callback is empty, so the counter only changes when the badge raises
            // OnChanged.
            badge.MarkAsRead(r => { });
        }

        /// <summary>
        /// Marks the scheduled-conferences badge as read. If the badges have not loaded or have no
        /// such type, it does nothing.
        /// </summary>
        public void ReadScheduled()
        {
            MarkAsRead(BadgeType.ScheduledConferences);
        }

    }
}
