/*
 * Notification for an incoming whisper invitation offering accept and decline commands. The
 * callbacks are set internally; each command runs its callback if one is set and then calls the
 * base Remove. It reports TimeOut 25000 and is not cancellable.
 */
using GalaSoft.MvvmLight.Command;
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Messages;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class WhisperInvitationRecivedAlert : BaseWhisperAlert
    {
        protected override double TimeOut
        {
            get
            {
                return 25000;
            }
        }

        public override bool Cancellable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// May be null, either never set or cleared by Dispose, which is why the commands test it
        /// first.
        /// </summary>
        internal Action Accept { get; set; }

        internal Action Decline { get; set; }

        public override void Dispose()
        {
            base.Dispose();
            // Dropping the callbacks after disposal means a later command run only calls Remove.
            Accept = null;
            Decline = null;
        }

        private RelayCommand m_acceptCommand;
        public RelayCommand AcceptCommand
        {
            get
            {
                // Created once on first access and cached, so bindings always get the same command
                // instance.
                return m_acceptCommand
                    ?? (m_acceptCommand = new RelayCommand(
                                          () =>
                                          {
                                              if (Accept!=null)
                                              {
                                                  Accept.Invoke();
                                              }
                                              // Remove runs whether or not a callback was present.
                                              Remove();
                                          }));
            }
        }

        private RelayCommand m_declineCommand;
        public RelayCommand DeclineCommand
        {
            get
            {
                return m_declineCommand
                    ?? (m_declineCommand = new RelayCommand(
                                          () =>
                                          {
                                              if (Decline != null)
                                              {
                                                  Decline.Invoke();
                                              }
                                              // As with accept, the alert is removed even with no
                                              // decline callback.
                                              Remove();
                                          }));
            }
        }

    }
}
