using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// Horizontal level bar. Value (0 to 1) may be set from any thread: audio monitors report on
    /// pool threads, so the bar is redrawn through the control's dispatcher.
    /// </summary>
    public class VUMeterHorizontalControl : Border
    {
        private readonly Border m_bar = new Border { HorizontalAlignment = HorizontalAlignment.Left, Background = Brushes.Green };
        private float m_value;

        public VUMeterHorizontalControl()
        {
            Height = 8;
            Background = Brushes.LightGray;
            Child = m_bar;
        }

        public float Value
        {
            get { return m_value; }
            set
            {
                m_value = Math.Max(0f, Math.Min(1f, value));
                Dispatcher.BeginInvoke(new Action(() => m_bar.Width = ActualWidth * m_value));
            }
        }
    }
}
