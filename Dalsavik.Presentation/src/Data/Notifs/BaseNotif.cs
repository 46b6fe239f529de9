/*
 * Base for notifications that expire on a timer. Register stores the manager and calls Launch,
 * which stamps the time and starts the timer. When the timer elapses, OnTimeOut runs and the
 * notification removes itself through the manager; CommitCommand removes it at once. Remove needs
 * Register to have run first, because it calls the stored manager.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Timers;

namespace Dalsavik.Presentation.Data.Notifs
{
    public abstract class BaseNotif : ObservableObject, IDisposable
    {
        private NotificationsManager m_manager;
        public BaseNotif()
        {
            // TimeOut is virtual and read in this constructor, so a subclass override such as
            // ChatAlert's is used here. A value of zero or less creates no timer, and the
            // notification is then never removed automatically.
            if (TimeOut > 0)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by
                // default, so Remove stops it after the first tick.
                m_depercated = new Timer();
                m_depercated.Interval = TimeOut;
                m_depercated.Elapsed += m_depercated_Elapsed;
            }
        }

        internal Action OnTimeOut { get; set; }

        public virtual void Launch()
        {
            TimeStamp = DateTime.Now;
            if (m_depercated != null)
                m_depercated.Start();
        }

        protected virtual double TimeOut
        {
            get
            {
                // Milliseconds: 20000 is 20 seconds.
                return 20000;
            }
        }

        public virtual bool Cancellable
        {
            get
            {
                return true;
            }
        }

        void m_depercated_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (OnTimeOut != null)
            {
                OnTimeOut();
            }
            Remove();
        }

        internal void Register(NotificationsManager manager)
        {
            m_manager = manager;
            Launch();
        }
        private Timer m_depercated;

        public const string IconPropertyName = "Icon";

        private Uri m_Icon;
        public Uri Icon
        {
            get
            {
                return m_Icon;
            }
            set
            {
                if (m_Icon == value)
                {
                    return;
                }

                m_Icon = value;
                RaisePropertyChanged(IconPropertyName);
            }
        }

        public const string TimeStamePropertyName = "TimeStamp";

        private DateTime m_TimeStamp;

        public DateTime TimeStamp
        {
            get
            {
                return m_TimeStamp;
            }
            internal set
            {
                if (m_TimeStamp == value)
                {
                    return;
                }

                m_TimeStamp = value;
                RaisePropertyChanged(TimeStamePropertyName);
            }
        }

        public virtual void Dispose()
        {
            // Dispose stops and drops the timer but does not remove the notification from the
            // manager.
            if (m_depercated != null)
            {
                m_depercated.Stop();
                m_depercated.Elapsed -= m_depercated_Elapsed;
                m_depercated = null;
            }
        }

        public void Remove()
        {
            if (m_depercated != null)
            {
                m_depercated.Stop();
            }

            // m_manager is set only by Register.
            m_manager.RemoveNotification(this);
        }

        #region Commands

        private GalaSoft.MvvmLight.Command.RelayCommand m_CommitCommand;
        /// <summary>
        /// Gets the CommitCommand.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand CommitCommand
        {
            get
            {
                return m_CommitCommand
                    ?? (m_CommitCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        Remove();
                    }));
            }
        }


        #endregion

    }
}
