/*
 * Places a conference panel item on screen and in the audio scene. RoomPosition, Scale and
 * DistanceFactor are animatable dependency properties, and their change callbacks rebuild the
 * item's MatrixTransform and push the position and gain to the item's ConferenceUser. SetPosition
 * jumps straight to new values, while AnimateTo starts 300 ms animations only for the values that
 * differ. Per-tick callbacks keep the picture and the sound in step, and every callback reads the
 * owning item passed to the constructor.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Dalsavik.Presentation.Tools;
using Dalsavik.Tools.Maths;

namespace Dalsavik.Windows.UI.Controls.Animation
{
  public class Positioning : Animatable
  {
    public const double WisperAudioScaleFactor = 10.0;
    public const string RoomPositionPropertyName = "RoomPosition";
    public static readonly DependencyProperty RoomPositionProperty = DependencyProperty.Register("RoomPosition", typeof (Point), typeof (Positioning), new UIPropertyMetadata(default(Point), new PropertyChangedCallback(RoomPostionChanged)));
    public const string ScalePropertyName = "Scale";
    public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof (double), typeof (Positioning), new UIPropertyMetadata(1.0, new PropertyChangedCallback(ScaleChanged)));
    public static readonly Point WhisperPosition = new Point(0, 0.4);
    public const double WisperZoomIn = 1.25;
    public const double WisperZoomOut = 1.0;
    private static TimeSpan annimationDuration = TimeSpan.FromMilliseconds(300);
    public const string DistanceFactorPropertyName = "DistanceFactor";
    public static readonly DependencyProperty DistanceFactorProperty = DependencyProperty.Register("DistanceFactor", typeof (double), typeof (Positioning), new UIPropertyMetadata(1.0, new PropertyChangedCallback(GainChanged)));
    private ConferencePanelItem source;

    private Matrix m_ToWorldTransform;

    /// <summary>
    /// These three animation objects are reused by each AnimateTo call with fresh From and To
    /// values; AccelerationRatio 1.0 makes each one speed up over its whole run.
    /// </summary>
    private DoubleAnimation ScaleAnim = new DoubleAnimation
    {
      Duration = new Duration(annimationDuration),
      AccelerationRatio = 1.0
    };

    private PointAnimation PointAnim = new PointAnimation
    {
      Duration = new Duration(annimationDuration),
      AccelerationRatio = 1.0
    };

    private DoubleAnimation GainAnim = new DoubleAnimation
    {
      Duration = new Duration(annimationDuration),
      AccelerationRatio = 1.0
    };

    /// <summary>
    /// Set by AnimateTo to record which values are moving: updateGain makes UpdateTransform also
    /// send DistanceFactor, and updatePosition stops ScaleChanged from rebuilding the transform.
    /// </summary>
    private bool updateScale;

    private bool updatePosition;

    private bool updateGain;

    public Matrix ToWorldTransform
    {
      get { return m_ToWorldTransform; }
      set
      {
        m_ToWorldTransform = value;
        // Reapplies at once, so a new world mapping moves the item even when no dependency
        // property changes.
        Update();
      }
    }

    public Point RoomPosition
    {
      get { return (Point) GetValue(RoomPositionProperty); }
      set { SetValue(RoomPositionProperty, value); }
    }

    private static void RoomPostionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var pos = d as Positioning;
      pos.UpdateTransform();
    }

    public double Scale
    {
      get { return (double) GetValue(ScaleProperty); }
      set { SetValue(ScaleProperty, value); }
    }

    public MatrixTransform Transform { get; private set; }

    private static void ScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var pos = d as Positioning;
      // While RoomPosition is animating, each position tick already rebuilds the transform with
      // the current animated Scale, so scale ticks are skipped.
      if (pos.updatePosition)
        return;
      pos.UpdateTransform();
    }

    public double DistanceFactor
    {
      get { return (double) GetValue(DistanceFactorProperty); }
      set { SetValue(DistanceFactorProperty, value); }
    }

    private static void GainChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var pos = d as Positioning;
      pos.UpdateDistanceFactor();
    }

    private void UpdateDistanceFactor()
    {
      if (source.ConferenceUser != null)
      {
        source.ConferenceUser.SetAudioGain(DistanceFactor);
      }
    }

    public void Update()
    {
      ApplyAnimationClock(MatrixTransform.MatrixProperty, null);
      UpdateTransform();
    }

    private void UpdateTransform()
    {
      // The room point is converted with ToPolar for the audio side, and DistanceFactor is passed
      // along only when the last AnimateTo changed the gain.
      if (source.ConferenceUser != null)
      {
        if (updateGain)
          source.ConferenceUser.SetAudioPosition(RoomPosition.ToPolar(), DistanceFactor);
        else
          source.ConferenceUser.SetAudioPosition(RoomPosition.ToPolar());
      }
    
      Point placeInScreen = ToWorldTransform.Transform(RoomPosition).FromCenter(source);
    
      // A new Matrix is identity, and scaling is applied before the translation, so the screen
      // offset is not scaled. For example, with Scale 1.25 and an offset of (100, 50), a local
      // point (10, 0) lands at (112.5, 50).
      Matrix final = new Matrix();
      final.Scale(Scale, Scale);
      final = final.TranslateRouded(placeInScreen);
      Transform.Matrix = final;
    }

    private Matrix GetTargetTransform(Point pos, double scale)
    {
      var final = Matrix.Identity;
      final = final.TranslateRouded(pos);
      return final;
    }

    internal Positioning(ConferencePanelItem scr)
    {
      // Source and Transform are assigned before Scale and DistanceFactor, because the property
      // callbacks read source and write Transform.
      source = scr;
      Transform = new MatrixTransform();
      Scale = 1.0;
      DistanceFactor = 1.0;
    }

    public void SetPosition(Point pos)
    {
      SetPosition(pos, Scale, DistanceFactor);
    }

    public void SetPosition(Point pos, double scale, double distanceFactor = 1.0)
    {
      // The clocks are removed first so that the plain values set below take effect, since an
      // active animation would override them. Clearing updatePosition lets the Scale callback
      // rebuild the transform again.
      ApplyAnimationClock(RoomPositionProperty, null);
      ApplyAnimationClock(ScaleProperty, null);
      ApplyAnimationClock(DistanceFactorProperty, null);
      updatePosition = false;
      RoomPosition = pos;
      Scale = scale;
      DistanceFactor = distanceFactor;
    }

    public void AnimateTo(Point pos, double scale, double distanceFactor = 1.0)
    {
      // Each flag compares against the current value, which may be mid-animation. From is taken
      // from that value and SnapshotAndReplace swaps out any running animation, so retargeting
      // continues from where the item is.
      updatePosition = RoomPosition != pos;
      updateGain = DistanceFactor != distanceFactor;
      updateScale = scale != Scale;
    
      if (updateScale)
      {
        ScaleAnim.From = Scale;
        ScaleAnim.To = scale;
        BeginAnimation(ScaleProperty, ScaleAnim, HandoffBehavior.SnapshotAndReplace);
      }
      if (updateGain)
      {
        GainAnim.From = DistanceFactor;
        GainAnim.To = distanceFactor;
        BeginAnimation(DistanceFactorProperty, GainAnim, HandoffBehavior.SnapshotAndReplace);
      }

      if (updatePosition)
      {
        PointAnim.From = RoomPosition;
        PointAnim.To = pos;
        BeginAnimation(RoomPositionProperty, PointAnim, HandoffBehavior.SnapshotAndReplace);
      }
    }

    protected override Freezable CreateInstanceCore()
    {
      // Freezable cloning needs a fresh instance, and the clone shares the same owning item.
      return new Positioning(source);
    }
  }
}
