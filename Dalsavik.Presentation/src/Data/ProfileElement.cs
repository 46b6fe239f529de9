/*
 * Base view model for profile entries. It offers a resend-validation command gated by a notifying
 * CanResendValidation flag, plus an OperationInProgress flag for bindings. Subclasses supply
 * ResendValidation and set both flags.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Presentation.Data
{
    public abstract class ProfileElement : ObservableObject
    {

        #region Resend

        public const string CanResendValidationPropertyName = "CanResendValidation";

        private bool m_CanResendValidation = true;
        public bool CanResendValidation
        {
            get
            {
                return m_CanResendValidation;
            }
            set
            {
                if (m_CanResendValidation == value)
                {
                    return;
                }

                m_CanResendValidation = value;
                // Bound controls re-query CanExecute as soon as the flag changes.
                ResendValidationCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(CanResendValidationPropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand m_ResendValidationCommand;

        public GalaSoft.MvvmLight.Command.RelayCommand ResendValidationCommand
        {
            get
            {
                return m_ResendValidationCommand
                    ?? (m_ResendValidationCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        ResendValidation();
                    },
                    () =>
                    {
                        return CanResendValidation;
                    }));
            }
        }

        /// <summary>
        /// The command calls this only while CanResendValidation is true, so a subclass can clear
        /// the flag to block repeated sends.
        /// </summary>
        protected abstract void ResendValidation();

        #endregion


        #region added to remove unnecessary conditions where is binded
        private bool m_OperationInProgress;
        public const string OperationInProgressPropertyName = "OperationInProgress";

        /// <summary>
        /// A plain notifying flag; nothing in this class sets it.
        /// </summary>
        public bool OperationInProgress
        {
            get
            {
                return m_OperationInProgress;
            }
            set
            {
                if (m_OperationInProgress == value)
                {
                    return;
                }
                m_OperationInProgress = value;
                RaisePropertyChanged(OperationInProgressPropertyName);
            }
        }
        #endregion
    }
}
