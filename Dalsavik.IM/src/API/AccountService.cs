/*
 * Exposes account operations as asynchronous calls: each method copies its arguments into a
 * request object and passes it, together with the caller's callback, to the shared request
 * executor, then returns without a value. Nothing is validated or stored here, so null or empty
 * arguments reach the request unchanged.
 */
using System;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class AccountService : IAccountService
	{
		/// <summary>
		/// Executor supplied by the constructor and used for every dispatch; no method checks it
		/// for null.
		/// </summary>
		private readonly IRequestExecutor m_executor;

		public AccountService(IRequestExecutor executor)
		{
			m_executor = executor;
		}

		/// <summary>
		/// The password arrives as a byte array and goes into the request as is, so its encoding is
		/// left to the caller.
		/// </summary>
		public void CreateAccount(string mail, byte[] password, string firstname, string lastname, string nickname, string country, string city, string company, string jobTitle, Action<Model.ExecutionCallback<BooleanResult>> callback)
		{
			m_executor.DispatchAsync(new CreateAccountRequest()
			{
				Mail = mail,
				Password = password,
				Firstname = firstname,
				Lastname = lastname,
				Nickname = nickname,
				Country = country,
				City = city,
				Company = company,
				JobTitle = jobTitle
			}, callback);
		}

		public void CheckMail(string mail, Action<Model.ExecutionCallback<BooleanResult>> callback)
		{
			m_executor.DispatchAsync(new CheckMailAvailabilityRequest() { Mail = mail }, callback);
		}

		public void UpdatePassword(byte[] oldPassword, byte[] newPassword, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new UpdatePasswordRequest()
			{
				OldPassword = oldPassword,
				NewPassword = newPassword
			}, callback);
		}

		public void ResetPassword(string mail, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new ResetPasswordRequest() { Email = mail }, callback);
		}

		public void ResendActivationMail(string mail, Action<Model.ExecutionCallback> callback)
		{
			m_executor.DispatchAsync(new ResendActivationMailRequest() { Email = mail }, callback);
		}

		public void LoadReferralProgram(Action<Model.ExecutionCallback<ReferralProgramResult>> callback)
		{
			m_executor.DispatchAsync(new LoadReferralProgramRequest(), callback);
		}
	}
}
