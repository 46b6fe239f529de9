/*
 * Forwards password reset, password change and activation-mail resend requests to the injected
 * account service and handles each result in a callback the service invokes. Reset failures caused
 * by an unactivated account are reported through the shared login view model's error code. The
 * other two operations pass a success flag to a delegate supplied by the caller.
 */
using System;
using log4net;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Enums;
using System.Security.Cryptography;

namespace Dalsavik.Presentation.ViewModel
{
    public class ManagePasswordViewModel : DisposableViewModelBase
    {
        private IAccountService m_RegistrationService = default(IAccountService);

        public ManagePasswordViewModel(IAccountService registrationService)
        {
            m_RegistrationService = registrationService;
        }

        public void ResetPassword(String Email)
        {
            // Only a failure whose cause is AccountNotActivatedException changes state. Successes
            // and other failures leave the login error code untouched.
            m_RegistrationService.ResetPassword(Email, delegate(ExecutionCallback res)
            {
                if(!res.Success)
                    if ((object)res.InnerException.Cause is AccountNotActivatedException)
                    {
                        ViewModelLocator.Instance.Login.ErrorCode = LoginError.AccountNotActivatedError;
                    }
            });
        }

        public void ChangePassword(byte[] old, byte[] newpswd, Action<Boolean> finished)
        {
            m_RegistrationService.UpdatePassword(old, newpswd, delegate(ExecutionCallback res)
            {

                try
                {

                    // The callback is optional here. If it throws, the exception is logged at Info
                    // for IMException and at Error otherwise, and is not rethrown.
                    if (finished != null)
                        finished(res.Success);
                }
                catch (IMException imExp)
                {
                    _log.Info("CheckMail failed",imExp);
                }
                catch (Exception e)
                {
                    _log.Error("CheckMail failed", e);
                }

            });
        }

        public void ResendMail(string mail, Action<bool> action)
        {
            m_RegistrationService.ResendActivationMail(mail, delegate(ExecutionCallback res)
            {

                try
                {
                    // Unlike ChangePassword, action is not null-checked, so callers must supply
                    // one.
                    action(res.Success);
                }
                catch (IMException imExp)
                {
                    _log.Info("CheckMail failed", imExp);
                    // When the caller's delegate throws, it is invoked again with false so the
                    // caller still receives a failure result.
                    action(false);
                }
                catch (Exception e)
                {
                    _log.Error("CheckMail failed", e);
                    action(false);
                }

            });
        }

        private static readonly ILog _log = LogManager.GetLogger(typeof(ManagePasswordViewModel));

    }
}
