/*
 * Holds a registration's outcome and its e-mail address; both can be set only inside this
 * assembly.
 */
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Messages.Contents
{
	public class ResgistrationMessageContent : IMessageContent
	{
		public enum RegistrationResult
		{
			Succed,
			Failled
		}

		public string Email { get; internal set; }
		public RegistrationResult Result { get; internal set; }
	}
}
