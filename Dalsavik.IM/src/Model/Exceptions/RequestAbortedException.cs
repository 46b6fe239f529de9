/*
 * Message-less failure, matched by type like the other bare IMException subtypes.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class RequestAbortedException : IMException
    {
        public RequestAbortedException()
        {
        }
    }
}
