/*
 * Defines UI notifications posted to the MVVM Light default messenger on the UI thread. Action
 * messages hold content and a set of choices; SendResult runs the choice callback and then raises
 * OutDated, while Close raises OutDated alone.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Messages.Contents;

namespace Dalsavik.Presentation.Messages
{
	public class UIMessage
	{
		public event EventHandler OutDated;

		public void SendOutDated(object sender)
		{
			if (OutDated != null)
				OutDated(sender, null);
		}

		/// <summary>
		/// CheckBeginInvokeOnUI sends at once when already on the UI thread and otherwise queues
		/// the send there, so handlers may touch UI elements.
		/// </summary>
		public virtual void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}
	}

	public class UIResendEmail : UIMessage
	{
		public void Resend()
		{
			if (ActionResend != null)
				ActionResend();
		}

		#region Internal
		internal System.Action ActionResend { get; set; }
		#endregion
	}

	public class UIMessageAction : UIMessage
	{
		public IMessageContent Content { get; set; }

		public IActionsMessage MessageAction { get; set; }

		public void SendResult(object res)
		{
			if (MessageAction != null)
				MessageAction.SendResult(res);
			SendOutDated(this);
		}

		public void Close()
		{
			SendOutDated(this);
		}

		/// <summary>
		/// Each subclass repeats this override because Send(this) takes its generic message type
		/// from the compile-time type of this, so only recipients registered for that exact class
		/// receive it.
		/// </summary>
		public override void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}
	}

	public class UIContactsListMessage : UIMessageAction
	{
		public override void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}
	}

	public class UIApplicationMessage : UIMessageAction
	{
		public override void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}
	}

	public class UIConferenceMessage : UIMessageAction
	{
		public override void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}
	}

	public class UIPhoneValidationMessage : UIMessageAction
	{
		public override void ShowMessage()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				Messenger.Default.Send(this);
			});
		}

		public Data.ProfileElementPhone Phone { get; internal set; }
	}
}
