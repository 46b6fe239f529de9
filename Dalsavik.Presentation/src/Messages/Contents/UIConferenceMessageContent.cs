using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Messages.Contents
{
	/// <summary>
	/// Payload for an incoming or scheduled call together with its conference view model.
	/// </summary>
	public class UIConferenceMessageContent : IMessageContent
	{
		public enum ConferenceEvent
		{
			IncomingCall,
			ScheduledCall,
			Chat
		}

		#region Constructor

		/// <param name="conference">The concerned conference</param>
		/// <param name="contact">The contact who made the event</param>
		/// <param name="evt">The concerned event</param>
		internal UIConferenceMessageContent(ConferenceViewModel conference, UIBaseContact contact, ConferenceEvent evt)
		{
			// Infos and Guests are not set here and stay null until assigned elsewhere in this
			// assembly.
			Contact = contact;
			Event = evt;
			Conference = conference;
		}

		#endregion

		public ConferenceEvent Event { get; internal set; }

		/// <summary>
		/// Conference data
		/// </summary>
		public ConferenceViewModel Conference { get; internal set; }

		/// <summary>
		/// The contact who made the event
		/// </summary>
		public UIBaseContact Contact { get; internal set; }

		#region Conference Informations

		public UIConferenceInfo Infos { get; internal set; }

		/// <summary>
		/// Conference's guests (empty if the concerned conference is not converted to group)
		/// </summary>
		public ContactsCollection Guests { get; internal set; }

		#endregion
	}
}
