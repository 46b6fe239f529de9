/*
 * Declares no constructors, so only the implicit parameterless one exists.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class AudioSessionException : IMException
    {
    }
}
