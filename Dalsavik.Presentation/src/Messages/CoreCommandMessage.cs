/*
 * Sends a core command over the MVVM Light default messenger to the handlers registered for this
 * type, through the same static Send, Register and UnRegister helpers as the other message
 * classes.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	public class CoreCommandMessage
	{
		#region Constructors

		public CoreCommandMessage(CoreCommand command)
		{
			Command = command;
		}

		#endregion

		public CoreCommand Command { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		public static void Send(CoreCommand msg)
		{
			var message = new CoreCommandMessage(msg);
			message.Send();
		}

		public static void Register(object recipient, Action<CoreCommandMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			Messenger.Default.Unregister<CoreCommandMessage>(recipient);
		}
	}
}
