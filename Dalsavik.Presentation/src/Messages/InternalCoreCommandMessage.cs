/*
 * Sends a core command within this assembly over the MVVM Light default messenger, optionally with
 * a completion callback; the handler that processes the command calls CommandProced to run that
 * callback.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	internal class InternalCoreCommandMessage
	{
		Action m_Done;

		/// <summary>
		/// Does nothing when no callback was supplied; each call runs the callback again.
		/// </summary>
		public void CommandProced()
		{
			if (m_Done != null)
				m_Done();	
		}

		#region Constructors

		internal InternalCoreCommandMessage(InternalCoreCommand command, System.Action done = null)
		{
			m_Done = done;
			Command = command;
		}

		#endregion

		public InternalCoreCommand Command { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		public static void Send(InternalCoreCommand msg, System.Action done = null)
		{
			var message = new InternalCoreCommandMessage(msg, done);
			message.Send();
		}

		public static void Register(object recipient, Action<InternalCoreCommandMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			Messenger.Default.Unregister<InternalCoreCommandMessage>(recipient);
		}
	}
}
