/*
 * Settings panel for testing audio devices. It can loop a test sound on the communication or media
 * output device while a meter shows its level, or calibrate the communication capture device while
 * showing the microphone level. At most one test runs at a time: m_soundplayer and m_ThreadMeter
 * hold the single active player and monitor, and unchek clears the other toggles. Apply and Cancel
 * stop everything, then save or reload the configuration on the view model taken from DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Audio.Interfaces;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.Audio;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// Logique d'interaction pour AudioSettingsControl.xaml
  /// </summary>
  public partial class AudioSettingsControl : UserControl
  {
    /// <summary>
    /// Holds at most one looping test player; StopPlayer disposes and nulls it, so calling
    /// StopPlayer twice is harmless.
    /// </summary>
    WasapiPlayer m_soundplayer;

    void StopPlayer()
    {
      if (m_soundplayer != null)
      {
        m_soundplayer.Dispose();
        m_soundplayer = null;
      }
    }

    AudioDevicesViewModel m_AudioModel;
    IAudioMonitor m_ThreadMeter;

    public AudioSettingsControl()
    {
      // Hooked before InitializeComponent so a DataContext applied while the XAML loads is still
      // picked up.
      DataContextChanged += AudioSettingsTab_DataContextChanged;
      InitializeComponent();
    }


    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      MicTest.Content = "Calibrate";
    }

    private void AudioSettingsTab_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      m_AudioModel = DataContext as AudioDevicesViewModel;
      if (m_AudioModel != null)
        m_AudioModel.DeviceManager.RefreshDevices();
    }

    public void OnApply()
    {
      Stopall();
      ((DisposableViewModelBase)m_AudioModel).SaveConfiguration();
    }

    public void OnCancel()
    {
      Stopall();
      m_AudioModel.LoadSavedConfiguration();

    }

    private void TestRenderCommunication_Click(object sender, RoutedEventArgs e)
    {
      // Other toggles are cleared first so only one test runs, and the previous player and meter
      // are stopped before new ones replace them. With no device selected, every toggle including
      // this one is cleared.
      if (TestRenderCommunication.IsChecked == true)
      {
        unchek(sender);
        if (m_AudioModel.CurrentRenderCommunicationDevice != null)
        {
          StopPlayer();
          m_soundplayer = new WasapiPlayer(m_AudioModel.CurrentRenderCommunicationDevice.Id, WasapiSoundItem.FindSound(Sounds.Communication));
          m_soundplayer.PlayLoop();

          StopVuMetter();
          m_ThreadMeter = m_AudioModel.CurrentRenderCommunicationDevice.GetMonitor();
          if (m_ThreadMeter != null)
          {
            m_ThreadMeter.Update = (v) =>
            {
              CommunicationLevel.Value = v;
            };
            m_ThreadMeter.Start();
          }
        }
        else
          unchek(null);
      }
      else
      {
        StopPlayer();
        StopVuMetter();
      }
    }

    private void TestRenderMedia_Click(object sender, RoutedEventArgs e)
    {
      // Same flow as the communication test, but with the media device, the media sound and
      // MediaLevel.
      if (TestRenderMedia.IsChecked == true)
      {
        unchek(sender);
        if (m_AudioModel.CurrentRenderMediaDevice != null)
        {
          StopPlayer();
          m_soundplayer = new WasapiPlayer(m_AudioModel.CurrentRenderMediaDevice.Id, WasapiSoundItem.FindSound(Sounds.Media));
          m_soundplayer.PlayLoop();

          StopVuMetter();
          m_ThreadMeter = m_AudioModel.CurrentRenderMediaDevice.GetMonitor();
          if (m_ThreadMeter != null)
          {
            m_ThreadMeter.Update = (v) =>
            {
              MediaLevel.Value = v;
            };
            m_ThreadMeter.Start();
          }
        }
        else
          unchek(null);
      }
      else
      {
        StopPlayer();
        StopVuMetter();
      }

    }

    /// <summary>
    /// Clears every toggle except sender, and null clears them all. Clearing MicTest also hides the
    /// calibrating and failure texts but leaves CalibratedText as it is.
    /// </summary>
    void unchek(object sender)
    {
      if (TestRenderCommunication != sender)
        TestRenderCommunication.IsChecked = false;
      if (TestRenderMedia != sender)
        TestRenderMedia.IsChecked = false;
      if (MicTest != sender)
      {
        MicTest.IsChecked = false;
        if (CalibratingText != null)
          CalibratingText.Visibility = Visibility.Collapsed;
        if (CalibratedFailText != null)
          CalibratedFailText.Visibility = Visibility.Collapsed;
      }
    }

    private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // A new device choice stops any running test, because the player and meter were bound to the
      // previously selected device.
      StopPlayer();
      StopVuMetter();
      unchek(null);
    }

    private void MicTest_Click(object sender, RoutedEventArgs e)
    {
      if (MicTest.IsChecked == true)
      {
        unchek(MicTest);
        StopVuMetter();
        StopPlayer();
        CalibratedFailText.Visibility = Visibility.Collapsed;
        CalibratedText.Visibility = Visibility.Collapsed;
        if (m_AudioModel.CurrentCaptureCommunicationDevice != null)
        {
          // The calibrator also serves as the level monitor, so storing it in m_ThreadMeter lets
          // StopVuMetter stop calibration too.
          var cali = m_AudioModel.CurrentCaptureCommunicationDevice.GetCalibrator();
      
          cali.CalibrationDone = () =>
          {
            // UI work is marshalled through the dispatcher helper. Stopall's unchecking then hides
            // the calibrating text but keeps CalibratedText visible.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
              CalibratingText.Visibility = Visibility.Collapsed;
              CalibratedText.Visibility = Visibility.Visible;
              Stopall();
            });
          };
          cali.CalibrationFailed = () =>
          {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
              // Stopall runs first: on the UI thread its unchecking runs at once and would hide
              // the failure text again.
              Stopall();
              CalibratingText.Visibility = Visibility.Collapsed;
              CalibratedFailText.Visibility = Visibility.Visible;
            });
          };
          CalibratingText.Visibility = Visibility.Visible;
          m_ThreadMeter = cali;
          if (m_ThreadMeter != null)
          {
            m_ThreadMeter.Update = (v) =>
            {
              MicLevel.Value = v;
            };
            m_ThreadMeter.Start();
          }
        }
      }
      else
      {
        DispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
          CalibratingText.Visibility = Visibility.Collapsed;
          CalibratedFailText.Visibility = Visibility.Collapsed;
        });
        StopVuMetter();
      }

    }

    void StopVuMetter()
    {
      if (m_ThreadMeter != null)
      {
        m_ThreadMeter.Stop();
        m_ThreadMeter = null;
      }
    }

    public void Stopall()
    {
      StopVuMetter();
      StopPlayer();
      // Player and meter stop at once, and the unchecking goes through the dispatcher helper so it
      // runs on the UI thread whichever thread calls Stopall.
      DispatcherHelper.CheckBeginInvokeOnUI(() =>
      {
        unchek(null);
      });
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      Stopall();
    }
  }
}
