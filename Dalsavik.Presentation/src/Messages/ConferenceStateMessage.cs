/*
 * Publishes a conference's new state with its ID over the MVVM Light default messenger, using the
 * same Send, Register and UnRegister pattern as the conference event message but with no
 * parameter.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	public class ConferenceStateMessage
	{
		#region Constructors

		public ConferenceStateMessage(string conferenceID, ConferenceState command)
		{
			ConferenceID = conferenceID;
			State = command;
		}

		#endregion

		public string ConferenceID { get; private set; }

		public ConferenceState State { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		public static void Send(string conferenceID, ConferenceState msg)
		{
			var message = new ConferenceStateMessage(conferenceID, msg);
			message.Send();
		}

		public static void Register(object recipient, Action<ConferenceStateMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			// Removes only this recipient's handlers for this message type; its registrations for
			// other types stay.
			Messenger.Default.Unregister<ConferenceStateMessage>(recipient);
		}
	}
}
