/*
 * Owns the observable list of audio devices and the three default devices: media render,
 * communication capture and communication render. It also raises a state-change event and can be
 * refreshed and disposed.
 */
using System;
using System.Collections.ObjectModel;


namespace Dalsavik.Presentation.Audio.Interfaces
{
    public interface IAudioManager : IDisposable
    {
        event EventHandler OnStateChanhged; 

        ObservableCollection<IAudioDevice> Devices { get; }
     
        IAudioDevice DefaultRenderMediaDevice { get; set; }
        IAudioDevice DefaultCaptureCommunicationDevice { get; set; }
        IAudioDevice DefaultRenderCommunicationDevice { get; set; }

        void RefreshDevices();
    }
}
