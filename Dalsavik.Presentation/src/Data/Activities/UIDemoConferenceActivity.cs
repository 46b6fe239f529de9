/*
 * Presents a fixed demo conference as an entry in the activities list, with a constant title,
 * labels, category and date so it can be listed beside real activities. Its only action is the
 * join command, which broadcasts a CreatingDemo conference state message rather than working with
 * any conference object. Deleted is the only property that raises change notifications.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Presentation.Data.Activities
{
    public class UIDemoConferenceActivity : ObservableObject, IUIActivity, IContactListItemComparer
    {

        public int Priority
        {
            get
            {
                return 0;
            }
        }
        public int Level
        {
            get
            {
                return 1;
            }
        }

        public UsersGroup Group
        {
            get
            {
                return ViewModelLocator.Instance.Groups.DemoGroup;
            }
        }
        public String LabelKey
        {
            get
            {
                return ConferenceTitle;
            }
        }
        /// <summary>
        /// Each instance gets a fresh GUID as its key, so two demo entries never share an
        /// InternalKey.
        /// </summary>
        public UIDemoConferenceActivity()
        {
            InternalKey = Guid.NewGuid().ToString();
        }

        #region IActivity
        public string ConferenceTitle
        {
            get
            {
                return "Demo Conference";
            }
        }

        public string InternalKey { get; private set; }


        public ObservableCollectionEx<UIBaseContact> Contacts { get; set; }

        /// <summary>
        /// Negating the ticks of DateTime.MaxValue gives a large negative number, so this entry's
        /// stamp is below any stamp built from a non-negative tick count.
        /// </summary>
        public long TimeStamp
        {
            get
            {
                return -Date.Ticks;
            }
        }

        /// <summary>
        /// Always reads DateTime.MaxValue, and any value passed to the setter is discarded.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return DateTime.MaxValue;
            }
            set
            {

            }
        }


        public string Name
        {
            get
            {
                return "Demo conférence  Details";
            }
        }

        public string Status
        {
            get
            {
                return "Click on join to try dalsavik";
            }
        }



        public ActivityPeriod Period { get; set; }

        public bool IsActive { get; set; }


        public bool Viewed { get; set; }


        public CustomGroup Category
        {
            get
            {
                return ActivityCategory.Live;
            }
        }
        #endregion









        public void Dispose()
        {

        }


        public const string DeletedPropertyName = "Deleted";

        bool m_Deleted;

        /// <summary>
        /// The equality check means a notification is raised only on a real change, so setting true
        /// twice notifies once.
        /// </summary>
        public bool Deleted
        {
            get
            {
                return m_Deleted;
            }
            set
            {
                if (m_Deleted == value)
                    return;

                m_Deleted = value;

                RaisePropertyChanged(DeletedPropertyName);
            }
        }

        private RelayCommand m_JoinCommand = null;

        /// <summary>
        /// The command is created on first access and then cached. It has no can-execute predicate,
        /// so it is always enabled, which matches IsJoinable always returning true.
        /// </summary>
        public RelayCommand JoinCommand
        {
            get
            {
                return m_JoinCommand ?? (m_JoinCommand = new RelayCommand(
                    () =>
                    {
                        ConferenceStateMessage.Send(state: Enums.ConferenceState.CreatingDemo);
                    }
                    ));
            }
        }


        public bool IsJoinable
        {
            get
            {
                return true;
            }
        }
    }
}
