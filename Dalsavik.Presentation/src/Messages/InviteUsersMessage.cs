/*
 * Carries the contacts and optional e-mail addresses to invite, and whether the invitation is for
 * a chat; Emails stays null unless given.
 */
using System.Collections.Generic;
using Dalsavik.Presentation.Data;

namespace Dalsavik.Presentation.Messages
{
	public class InviteUsersMessage
	{
		public InviteUsersMessage(IEnumerable<UIContact> contacts, IEnumerable<string> emails = null, bool chat = false)
		{
			Contacts = contacts;
			Emails = emails;
			Chat = chat;
		}

		public bool Chat { get; protected set; }

		public IEnumerable<UIContact> Contacts { get; protected set; }
		public IEnumerable<string> Emails { get; protected set; }
	}
}
