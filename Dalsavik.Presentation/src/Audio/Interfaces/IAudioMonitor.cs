/*
 * A level monitor with a refresh rate, start and stop control, and an Update callback that takes
 * float levels.
 */
using System;


namespace Dalsavik.Presentation.Audio.Interfaces
{
    public interface IAudioMonitor
    {
        int RefreshRate { get; set; }
        void Start();
        void Stop();

        Action<float> Update { get; set; }
    }
}
