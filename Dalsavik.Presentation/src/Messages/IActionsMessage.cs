/*
 * Describes the choices a dialog offers and routes the user's pick back to the caller: Actions
 * lists the choices, and SendResult casts the picked value to T and hands it to the Result
 * callback. DialogActionsMessage offers preset button sets; InviteActionsMessage offers every
 * InviteAction value.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Messages
{
	public abstract class IActionsMessage<T> : IActionsMessage
	{
		public abstract Action<T> Result { get; set; }
		public abstract List<Enum> Actions { get; protected set; }

		/// <summary>
		/// Does nothing when no callback is set; obj must be a T, or the cast throws.
		/// </summary>
		public void SendResult(object obj)
		{
			if (Result != null)
				Result((T)obj);
		}
	}

	public class DialogActionsMessage : IActionsMessage<DialogActions>
	{
		/// <summary>
		/// Each preset getter builds a new instance, so a Result set on one use never carries over
		/// to the next.
		/// </summary>
		public static DialogActionsMessage Ok { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Ok }); } }
		public static DialogActionsMessage OkCancel { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Cancel, DialogActions.Ok }); } }
		public static DialogActionsMessage YesNo { get { return new DialogActionsMessage(new List<Enum> { DialogActions.No, DialogActions.Yes }); } }
		public static DialogActionsMessage Yes { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Yes }); } }
		public static DialogActionsMessage AcceptDeny { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Deny, DialogActions.Accept }); } }
		public static DialogActionsMessage InviteIgnore { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Ignore, DialogActions.Invite }); } }
		public static DialogActionsMessage YesNoCancel { get { return new DialogActionsMessage(new List<Enum> { DialogActions.Cancel, DialogActions.No, DialogActions.Yes }); } }

		public static DialogActionsMessage NoActions { get { return new DialogActionsMessage(new List<Enum>()); } }

		internal DialogActionsMessage(IEnumerable<Enum> actions)
		{
			// Copies the given sequence, so later changes to the caller's collection don't alter
			// the offered actions.
			Actions = new List<Enum>(actions);
		}
		public override List<Enum> Actions { get; protected set; }

		public override Action<DialogActions> Result { get; set; }
	}

	public class InviteActionsMessage : IActionsMessage<InviteAction>
	{
		public override List<Enum> Actions
		{
			// Rebuilt on every read from all InviteAction values; the setter ignores assignments.
			get { return EnumsTools.ToEnumList<InviteAction>(); }
			protected set { }
		}

		public override Action<InviteAction> Result { get; set; }
	}
}
