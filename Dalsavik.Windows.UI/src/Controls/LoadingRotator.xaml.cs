/*
 * Draws a busy spinner: nine ellipses are placed on a circle in a canvas, and a dispatcher timer
 * turns the spinner a fixed step per tick. Becoming visible starts the timer and, if
 * UseLoadingCusor is true, the wait cursor. Hiding or unloading stops both. RotatorSize sizes the
 * control and canvas, and with ItemSize it sets the circle radius.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Dalsavik.Windows.UI.Controls
{
  public partial class LoadingRotator : UserControl
  {
    public static readonly DependencyProperty ItemSizeProperty = DependencyProperty.Register("ItemSize", typeof (double), typeof (LoadingRotator), new UIPropertyMetadata(5d));

    /// <summary>
    /// RotatorSizeChanged resizes the control and canvas only; ellipse positions are computed in
    /// HandleLoaded.
    /// </summary>
    public static readonly DependencyProperty RotatorSizeProperty = DependencyProperty.Register("RotatorSize", typeof (double), typeof (LoadingRotator), new UIPropertyMetadata(50d,RotatorSizeChanged));

    public static readonly DependencyProperty UseLoadingCusorProperty = DependencyProperty.Register("UseLoadingCusor", typeof (bool), typeof (LoadingRotator), new UIPropertyMetadata(true, UseLoadingCusorChanged));

    public const string ItemSizePropertyName = "ItemSize";

    public const string RotatorSizePropertyName = "RotatorSize";

    public const string UseLoadingCusorPropertyName = "UseLoadingCusor";

    readonly DispatcherTimer animationTimer;
    
    public LoadingRotator()
    {
      InitializeComponent();

      // A 100 ms interval with the 36-degree step in HandleAnimationTick gives one full turn every
      // ten ticks, or one second.
      animationTimer = new DispatcherTimer(DispatcherPriority.ContextIdle, Dispatcher);
      animationTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);

      SetSize();
    }

    void Start()
    {
      if ( UseLoadingCusor )
        Mouse.OverrideCursor = Cursors.Wait;

      // Attached here and detached in Stop, so a Start followed by Stop leaves no subscription
      // behind.
      animationTimer.Tick += HandleAnimationTick;
      animationTimer.Start();
    }

    void Stop()
    {
      animationTimer.Stop();
      // OverrideCursor is application-wide, so this clears any override cursor, whoever set it.
      Mouse.OverrideCursor = null;

      animationTimer.Tick -= HandleAnimationTick;
    }

    void HandleAnimationTick(object sender, EventArgs e)
    {
      // Wraps the angle: 324 + 36 = 360 becomes 0.
      SpinnerRotate.Angle = (SpinnerRotate.Angle + 36)%360;
    }

    void HandleLoaded(object sender, RoutedEventArgs e)
    {
      // Ellipse Ck sits at angle π + k·step, so neighbours are spaced equally.
      SetPosition(C0, Math.PI, 0, 0.6283185307179586);
      SetPosition(C1, Math.PI, 1, 0.6283185307179586);
      SetPosition(C2, Math.PI, 2, 0.6283185307179586);
      SetPosition(C3, Math.PI, 3, 0.6283185307179586);
      SetPosition(C4, Math.PI, 4, 0.6283185307179586);
      SetPosition(C5, Math.PI, 5, 0.6283185307179586);
      SetPosition(C6, Math.PI, 6, 0.6283185307179586);
      SetPosition(C7, Math.PI, 7, 0.6283185307179586);
      SetPosition(C8, Math.PI, 8, 0.6283185307179586);
    }

    void SetPosition(System.Windows.Shapes.Ellipse ellipse,
                     double offset,
                     double posOffSet,
                     double step)
    {
      // With the defaults, radius = (50 - 5)/2 = 22.5; for C0, Left = 22.5 + sin π·22.5 = 22.5 and
      // Top = 22.5 + cos π·22.5 = 0, top centre. Subtracting ItemSize keeps each ellipse inside
      // the canvas.
      double radius = (RotatorSize - ItemSize)/2;
      ellipse.SetValue(Canvas.LeftProperty,
                       radius + (Math.Sin( offset + posOffSet*step )*radius));
      ellipse.SetValue(Canvas.TopProperty,
                       radius + (Math.Cos( offset + posOffSet*step )*radius));
      ellipse.SetValue(HeightProperty, ItemSize);
      ellipse.SetValue(WidthProperty, ItemSize);
    }

    void HandleUnloaded(object sender, RoutedEventArgs e)
    {
      Stop();
    }

    void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var isVisible = (bool) e.NewValue;

      if ( isVisible )
        Start();
      else
        Stop();
    }
    
    public double ItemSize
    {
      get { return (double) GetValue(ItemSizeProperty); }
      set { SetValue(ItemSizeProperty, value); }
    }
    public double RotatorSize
    {
      get { return (double) GetValue(RotatorSizeProperty); }
      set { SetValue(RotatorSizeProperty, value); }
    }

    static void RotatorSizeChanged( DependencyObject d,
                                    DependencyPropertyChangedEventArgs e )
    {
      var loadingRotator = d as LoadingRotator;

      loadingRotator.SetSize();
    }

    void SetSize()
    {
      Width = RotatorSize;
      Height = RotatorSize;

      canvas.Height = RotatorSize;
      canvas.Width = RotatorSize;
    }

    public bool UseLoadingCusor
    {
      get { return (bool) GetValue(UseLoadingCusorProperty); }
      set { SetValue(UseLoadingCusorProperty, value); }
    }

    static void UseLoadingCusorChanged( DependencyObject d,
                                        DependencyPropertyChangedEventArgs e )
    {
      var loadingRotator = d as LoadingRotator;

      // Turning the option on mid-animation sets no cursor until the next Start.
      if ( loadingRotator.animationTimer.IsEnabled && !loadingRotator.UseLoadingCusor )
        Mouse.OverrideCursor = null;
    }
  }
}
