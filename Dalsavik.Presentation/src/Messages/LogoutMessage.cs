/*
 * Requests a logout; UpdateState is true unless the sender passes false.
 */
namespace Dalsavik.Presentation.Messages
{
	public class LogoutMessage
	{
		public LogoutMessage(bool updateStae = true)
		{
			UpdateState = updateStae;
		}

		public bool UpdateState { get; protected set; }
	}
}
