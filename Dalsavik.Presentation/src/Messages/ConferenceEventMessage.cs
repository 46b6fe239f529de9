/*
 * Carries a conference event, the conference's ID and an optional parameter over the MVVM Light
 * default messenger; Send publishes to recipients registered for this type through Register, and
 * UnRegister removes a recipient's handlers for it.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	public class ConferenceEventMessage
	{
		#region Constructors

		public ConferenceEventMessage(string conferenceID, ConferenceEvent command, object param = null)
		{
			ConferenceID = conferenceID;
			State = command;
			// The parameter has no fixed type, so receivers must cast it according to State.
			Pararm = param;
		}

		#endregion

		public object Pararm { get; private set; }

		public string ConferenceID { get; private set; }

		public ConferenceEvent State { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		public static void Send(string conferenceID, ConferenceEvent msg, object param = null)
		{
			var message = new ConferenceEventMessage(conferenceID, msg, param);
			message.Send();
		}

		public static void Register(object recipient, Action<ConferenceEventMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			Messenger.Default.Unregister<ConferenceEventMessage>(recipient);
		}
	}
}
