/*
 * Represents one phone number in a user's profile and drives its server round trips: adding,
 * validating with a code, resending validation, removing and making it the default. State moves
 * from Creating through Validating or NotValidable to Validated or Default, and these changes are
 * set inside service callbacks. OperationInProgress is raised while an add, remove or set-default
 * call is pending. The NormalizedPhoneNumber returned by the server is the key for every later
 * call, so CreateOnSever must succeed first. The profile view model owns the list and handles
 * removal and default choice through the commands.
 */
using System;
using System.Linq;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Presentation.Data
{
	public class ProfileElementPhone : ProfileElement
	{
		public const string CountryCodePropertyName = "CountryCode";
		private string m_CountryCode = null;

		public const string StatePropertyName = "State";

		public const string NormalizedPhoneNumberPropertyName = "NormalizedPhoneNumber";
		public const string LocalPhoneNumberPropertyName = "LocalPhoneNumber";

		private IProfileService m_ProfileService;
		private ProfileViewModel m_Profile;

		public ProfileElementPhone(IProfileService profileService, ProfileViewModel profile)
			: base()
		{
			State = ElemState.Creating;

			m_Profile = profile;
			m_ProfileService = profileService;
		}

		public string CountryCode
		{
			get
			{
				return this.m_CountryCode;
			}

			set
			{
				if (m_CountryCode == value)
				{
					return;
				}

				m_CountryCode = value;
				RaisePropertyChanged(CountryCodePropertyName);
			}
		}

		private ElemState m_State;

		public ElemState State
		{
			get
			{
				return m_State;
			}
			set
			{
				if (m_State == value)
				{
					return;
				}

				m_State = value;
				RaisePropertyChanged(StatePropertyName);
			}
		}

		private string m_NormalizedPhoneNumber;

		public string NormalizedPhoneNumber
		{
			get
			{
				return m_NormalizedPhoneNumber;
			}
			set
			{
				if (m_NormalizedPhoneNumber == value)
				{
					return;
				}

				m_NormalizedPhoneNumber = value;
				RaisePropertyChanged(NormalizedPhoneNumberPropertyName);
			}
		}

		private string m_LocalPhoneNumber = null;

		public string LocalPhoneNumber
		{
			get
			{
				return this.m_LocalPhoneNumber;
			}

			set
			{
				if (m_LocalPhoneNumber == value)
				{
					return;
				}

				m_LocalPhoneNumber = value;
				RaisePropertyChanged(LocalPhoneNumberPropertyName);
			}
		}

		/// <summary>
		/// The code is trimmed before sending. On success the state becomes Validated, or Default
		/// when the profile holds exactly one phone number. The callback, if given, receives the
		/// result either way.
		/// </summary>
		public void ValidatePhoneNumber(string code, Action<bool> callBack = null)
		{
			m_ProfileService.ValidatePhoneNumber(this.NormalizedPhoneNumber, code.Trim(), r =>
			{
				if (r.Success)
				{
					State = ElemState.Validated;
					if (m_Profile.PhoneNumbers.Count() == 1)
					{
						State = ElemState.Default;
					}
					if (callBack != null)
					{
						callBack(true);
					}
				}
				else
				{
					if (callBack != null)
					{
						callBack(false);
					}
				}
			});
		}

		private GalaSoft.MvvmLight.Command.RelayCommand m_ValidatePhoneNumberCommand;

		public RelayCommand ValidatePhoneNumberCommand
		{
			get
			{
				// Created on first access and reused afterwards, like the other two commands.
				return m_ValidatePhoneNumberCommand ?? (m_ValidatePhoneNumberCommand = new RelayCommand(
				() =>
				{
					// Opens an OK/Cancel phone-validation dialog that carries this phone.
					var msg = new UIPhoneValidationMessage();
					msg.Phone = this;
					msg.MessageAction = DialogActionsMessage.OkCancel;
					msg.ShowMessage();
				}))
				;
			}
		}

		private GalaSoft.MvvmLight.Command.RelayCommand m_DeleteCommand;

		public RelayCommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand ?? (m_DeleteCommand = new RelayCommand(
												   () =>
												   {

													   m_Profile.RemovePhoneFromServerAndUI(this);
												   }))
					;
			}
		}

		private GalaSoft.MvvmLight.Command.RelayCommand m_SetAsDefaultCommand;

		public RelayCommand SetAsDefaultCommand
		{
			get
			{
				return m_SetAsDefaultCommand ?? (m_SetAsDefaultCommand = new RelayCommand(
												   () =>
												   {
													   m_Profile.SetPhoneAsDefault(this);
												   }))
					;
			}
		}

		public void RemoveOnServer()
		{
			OperationInProgress = true;
			State = ElemState.Deleting;

			// OperationInProgress is cleared whether or not the removal succeeded, while State
			// stays Deleting.
			m_ProfileService.RemovePhoneNumber(this.NormalizedPhoneNumber, r =>
			{
				OperationInProgress = false;
			});
		}

		/// <summary>
		/// Returns false at once, with no server call, when the local number or country code is
		/// blank. Otherwise it returns true and reports the outcome later through res.
		/// </summary>
		public bool CreateOnSever(Action<bool> res)
		{
			if (string.IsNullOrWhiteSpace(m_LocalPhoneNumber) || string.IsNullOrWhiteSpace(m_CountryCode))
			{
				return false;
			}

			OperationInProgress = true;

			m_ProfileService.AddPhoneNumber(m_LocalPhoneNumber, m_CountryCode, (r) =>
			{
				OperationInProgress = false;
				if (r.Success)
				{
					if (r.Result.IsValidable)
					{
						State = ElemState.Validating;
					}
					else
					{
						State = ElemState.NotValidable;
					}

					// The server's normalized form replaces any earlier value and is used by later
					// validate, resend, remove and set-default calls.
					this.NormalizedPhoneNumber = r.Result.NormalizedPhoneNumber;
				}
				else
				{
					// A failed add removes the entry from the list and shows an error dialog.
					if (m_Profile != null)
					{
						m_Profile.RemovePhoneFromUI(this);
					}

					var msg = new UIConferenceMessage();
					msg.Content = new Messages.Contents.UITextMessageContent("Error", "This phone number has already been validated by an ther user.");
					msg.MessageAction = DialogActionsMessage.Ok;
					msg.ShowMessage();

				}
				// The callback runs after either branch, so the caller learns the outcome even
				// after the entry was removed.
				if (res != null)
				{
					res(r.Success);
				}
			});
			return true;
		}

		protected override void ResendValidation()
		{
			CanResendValidation = false;
			// Resend stays disabled after a success and is re-enabled only when the request fails,
			// so it can be retried.
			m_ProfileService.ResendValidationPhone(m_NormalizedPhoneNumber, r =>
			{
				CanResendValidation = !r.Success;
			});
		}

		internal void SetAsDefaultOnServer()
		{
			OperationInProgress = true;
			m_ProfileService.SetPhoneAsDefault(m_NormalizedPhoneNumber, r =>
			{
				// State becomes Default and the busy flag clears without checking the result.
				State = ElemState.Default;
				OperationInProgress = false;
			});
		}
	}
}
