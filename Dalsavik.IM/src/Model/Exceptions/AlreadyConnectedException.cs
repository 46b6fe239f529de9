/*
 * Parameterless IMException subtype, so catching IMException also catches it.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class AlreadyConnectedException : IMException
    {
        public AlreadyConnectedException()
        {
        }
    }
}
