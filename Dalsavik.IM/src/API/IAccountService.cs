/*
 * Declares account operations as callback-based methods. Each takes an Action that receives an
 * ExecutionCallback, which is generic over a result type when the operation yields a value.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Account creation and maintenance; results arrive through the callbacks.
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// Passwords travel as byte arrays here and in UpdatePassword, not as strings.
        /// CreateAccount and CheckMail both report a BooleanResult.
        /// </summary>
        void CreateAccount(string mail, byte[] password, string firstname, string lastname, string nickname, string country, string city, string company, string jobTitle, Action<ExecutionCallback<BooleanResult>> callback);

        void CheckMail(string mail, Action<ExecutionCallback<BooleanResult>> callback);

        void UpdatePassword(byte[] oldPassword, byte[] newPassword, Action<ExecutionCallback> callback);

        void ResetPassword(string mail, Action<ExecutionCallback> callback);

        void ResendActivationMail(string mail, Action<ExecutionCallback> callback);

        void LoadReferralProgram(Action<ExecutionCallback<ReferralProgramResult>> callback);
    }
}
