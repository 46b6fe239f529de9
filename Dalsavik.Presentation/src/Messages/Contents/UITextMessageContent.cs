/*
 * Message content of a title and body text; outside this assembly both are read-only after
 * construction.
 */
namespace Dalsavik.Presentation.Messages.Contents
{
	public class UITextMessageContent : IMessageContent
	{
		#region Constructor

		public UITextMessageContent(string title, string message)
		{
			Title = title;
			Message = message;
		}

		#endregion

		public string Title { get; internal set; }

		public string Message { get; internal set; }
	}
}
