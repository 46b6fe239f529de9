using System;

namespace Dalsavik.IM.Model.Domain.Error
{
    /// <summary>
    /// An error of the local audio of a conference. Nothing can restart the audio engine on its
    /// own: Restart throws NotSupportedException; leaving and joining the conference again does it.
    /// </summary>
    internal class AudioError : DefaultError, IAudioError
    {
        public void Restart(Action<ExecutionCallback> callback)
        {
            throw new NotSupportedException("The audio of a conference is restarted by joining it again");
        }
    }
}
