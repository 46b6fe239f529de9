using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Forms = System.Windows.Forms;

namespace Dalsavik.Windows.Common.CustomWindow
{
    /// <summary>
    /// Window without system border, moved by dragging its background. Its position is kept by
    /// the right edge: SetWindowSize grows or shrinks it to the left.
    /// </summary>
    public class BorderLessWindow : Window
    {
        private double m_right = double.NaN;

        public BorderLessWindow()
        {
            WindowStyle = WindowStyle.None;
        }

        /// <summary>
        /// Right edge of the window. Set before the window has a width, it is kept until
        /// SetWindowSize gives one.
        /// </summary>
        public double Right
        {
            get { return double.IsNaN(Width) ? m_right : Left + Width; }
            set
            {
                m_right = value;
                if (!double.IsNaN(Width))
                    Left = value - Width;
            }
        }

        /// <summary>
        /// False keeps the window from being maximized.
        /// </summary>
        public bool CanMaximize { get; set; } = true;

        /// <summary>
        /// Resizes the window, keeping its right edge in place.
        /// </summary>
        public void SetWindowSize(Size size)
        {
            double right = Right;
            Width = size.Width;
            Height = size.Height;
            if (!double.IsNaN(right))
                Right = right;
        }

        /// <summary>
        /// The screen the main window is on (the primary screen before it has one).
        /// </summary>
        public static WindowScreen CurrentScreen()
        {
            Window window = Application.Current != null ? Application.Current.MainWindow : null;
            IntPtr handle = window != null ? new WindowInteropHelper(window).Handle : IntPtr.Zero;
            Forms.Screen screen = handle != IntPtr.Zero ? Forms.Screen.FromHandle(handle) : Forms.Screen.PrimaryScreen;

            Rect area = new Rect(screen.WorkingArea.X, screen.WorkingArea.Y, screen.WorkingArea.Width, screen.WorkingArea.Height);
            PresentationSource source = window != null ? PresentationSource.FromVisual(window) : null;
            if (source != null && source.CompositionTarget != null)
                area.Transform(source.CompositionTarget.TransformFromDevice);
            return new WindowScreen(area);
        }

        protected override void OnStateChanged(EventArgs e)
        {
            if (WindowState == WindowState.Maximized && !CanMaximize)
                WindowState = WindowState.Normal;
            base.OnStateChanged(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!e.Handled && e.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
