namespace Dalsavik.Presentation.Messages.Contents
{
	/// <summary>
	/// What a UIMessage shows: a content object, or a popup that displays itself.
	/// </summary>
	public interface IMessageContent
	{
	}
}
