/*
 * Turns protocol messages into one-line summaries of kind, message id and serialized size for
 * display. The envelope overloads pick the inner request, response or push and hand off to one
 * shared formatter, so all summaries share its shape.
 */
using System.Globalization;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Extensions
{
	internal static class OutputExtensions
	{
		#region Constants

		/// <summary>
		/// Upper bound, in bytes or characters, for output shown when a message is displayed.
		/// </summary>
		private const int MaxSizeToDisplay = 1024;

		#endregion

		#region Methods

		public static string ToDisplayableOutput(this ClientMessageDown message)
		{
			// A down message without a request is labelled a push and reports the envelope's size,
			// not an inner message's.
			return message.HasRequest
				? message.Request.ToDisplayableOutput()
				: ToString("PushDown", null, message.SerializedSize);
		}

		public static string ToDisplayableOutput(this ClientMessageUp message)
		{
			// A response reports the envelope's size with the response's id. Otherwise the summary
			// reports only the inner push's own size.
			return message.HasResponse
				? ToString("Response", message.Response.MessageId, message.SerializedSize)
				: message.PushUp.ToDisplayableOutput();
		}

		public static string ToDisplayableOutput(this PushUp push)
		{
			return ToString("PushUp", null, push.SerializedSize);
		}

		public static string ToDisplayableOutput(this Request request)
		{
			return ToString("Request", request.MessageId, request.SerializedSize);
		}

		/// <summary>
		/// Example: ("Ping", null, 12) gives "Ping - Id:None - Size:12".
		/// </summary>
		private static string ToString(string displayName, int? messageId, int size)
		{
			// The id is formatted with the invariant culture, but the size uses the current
			// culture, because no provider is passed to Format.
			return string.Format("{0} - Id:{1} - Size:{2}", displayName, messageId.HasValue ? messageId.Value.ToString(CultureInfo.InvariantCulture) : "None", size);
		}

		#endregion
	}
}
