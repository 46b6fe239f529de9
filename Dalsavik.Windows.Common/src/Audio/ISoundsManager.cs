namespace Dalsavik.Windows.Common.Audio
{
    /// <summary>
    /// Plays event and looping sounds on the user's render devices.
    /// </summary>
    public interface ISoundsManager
    {
        void PlayEvent(Sounds sound, PlayOn interfaces = PlayOn.comm);

        void PlayLoop(Sounds sound, PlayOn interfaces = PlayOn.comm);

        void StopLoop(Sounds sound);
    }
}
