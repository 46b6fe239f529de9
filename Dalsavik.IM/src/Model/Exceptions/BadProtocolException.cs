/*
 * A bare IMException subtype with only a parameterless constructor.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class BadProtocolException : IMException
    {
        public BadProtocolException()
        {
        }
    }
}
