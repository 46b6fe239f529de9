/*
 * Data-free IMException subtype; handlers branch on its type.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class OutdatedProtocolException : IMException
    {
        public OutdatedProtocolException()
        {
        }
    }
}
