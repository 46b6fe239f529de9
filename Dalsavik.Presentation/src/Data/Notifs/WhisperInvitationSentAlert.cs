/*
 * Notification for a whisper invitation this user sent, with a command that runs the internally
 * set cancel callback and then calls the base Remove. Its TimeOut is -1 and it is not cancellable.
 */
using GalaSoft.MvvmLight.Command;
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Messages;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class WhisperInvitationSentAlert : BaseWhisperAlert
    {
        protected override double TimeOut
        {
            get
            {
                return -1;
            }
        }

        public override bool Cancellable
        {
            get
            {
                return false;
            }
        }

        internal Action Cancel
        {
            get;
            set;
        }

        public override void Dispose()
        {
            base.Dispose();
            // After disposal the cancel command only calls Remove.
            Cancel = null;
        }

        private RelayCommand m_cancelCommand;
        public RelayCommand CancelCommand
        {
            get
            {
                // Built lazily on first access and reused afterwards.
                return m_cancelCommand
                    ?? (m_cancelCommand = new RelayCommand(
                                          () =>
                                          {
                                              // Cancel may be unset or cleared by Dispose.
                                              if (Cancel != null)
                                              {
                                                  Cancel.Invoke();
                                              }
                                              Remove();
                                          }));
            }
        }
    }
}
