/*
 * Message content reporting an audio problem; a missing input device is the only event defined.
 */
namespace Dalsavik.Presentation.Messages.Contents
{
	public class AudioExceptionMessageContent : IMessageContent
	{
		public enum AudioEvent
		{
			NoInputDevice,
		}

		internal AudioExceptionMessageContent(AudioEvent evt)
		{
			Event = evt;
		}

		public AudioEvent Event { get; internal set; }
	}
}
