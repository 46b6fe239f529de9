/*
 * Places a conference user's avatar in a room panel and lets the user drag it there. The item
 * moves through the Positioning object made in the constructor, whose Transform is the item's
 * RenderTransform. Room coordinates map to panel coordinates through the RoomPanel's
 * ToPanelTransform, and back through its ToRoomTransform. A left press records the drag limits. A
 * move of more than two units captures the mouse and clips the cursor, later moves set
 * RoomPosition and the drawn position, and release ends the drag or toggles selection. Changes to
 * the Audio property, and reloads from the user, choose between the room spot and the shared
 * whisper spot.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Data.ConferenceUsers;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Tools.Maths;
using Dalsavik.Windows.UI.Controls.Animation;
using Extensions = Dalsavik.Presentation.Tools.Extensions;
using Point = System.Windows.Point;

#endregion

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// The sub menu is looked up under this name in OnApplyTemplate, and only for user items.
  /// </summary>
  [TemplatePart(Name = defaultSubMenu, Type = typeof (RadialItemsControl))]
  internal class ConferencePanelItem : ListBoxItem
  {
    #region Properties

    /// <summary>
    /// Registered without metadata, so its default is null until the constructor gives each item
    /// its own Positioning.
    /// </summary>
    public static readonly DependencyProperty PositionProperty =
      DependencyProperty.Register("Position", typeof (Positioning), typeof (ConferencePanelItem));

    public static readonly DependencyProperty ActualRoomPositionProperty =
      DependencyProperty.Register(ActualRoomPositionPropertyName, typeof (Point), typeof (ConferencePanelItem),
                                  new PropertyMetadata(default(Point)));


    /// <summary>
    /// Registered under the name held in IsWhisperingPropertyName, which is "Audio". A change runs
    /// AudioPropertyChanged, which moves the item through SetAudio.
    /// </summary>
    public static readonly DependencyProperty AudioProperty =
      DependencyProperty.Register(IsWhisperingPropertyName, typeof (UIConferenceBaseUser.AudioState),
                                  typeof (ConferencePanelItem),
                                  new UIPropertyMetadata(UIConferenceBaseUser.AudioState.Normal,
                                                         AudioPropertyChanged));

    public const string PositionPropertyName = "Position";
    public const string ActualRoomPositionPropertyName = "ActualRoomPosition";
    public const string IsWhisperingPropertyName = "Audio";

    public Positioning Position
    {
      get { return (Positioning) GetValue(PositionProperty); }
      set { SetValue(PositionProperty, value); }
    }

    /// <summary>
    /// True only while the content is a UIConferenceBaseUser. Most handlers skip their drag and
    /// placement work for any other content.
    /// </summary>
    public bool IsUIConferenceUser { get; private set; }

    #endregion

    #region Constructor

    /// <summary>
    /// The item's RenderTransform is Position.Transform. VisualPosition reads it back, and the
    /// Position calls in this class drive it.
    /// </summary>
    public ConferencePanelItem(ConferencePanel parent)
    {
      m_Parent = parent;
      Position = new Positioning(this);
      RenderTransform = Position.Transform;
    }

    #endregion

    #region WIN7 FIX

    #region Imports

    /// <summary>
    /// Win32 ClipCursor confines the cursor to a screen rectangle. The IntPtr overload below is
    /// called with IntPtr.Zero to free it again.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "ClipCursor")]
    private static extern void ClipCursor(ref Rectangle rect);

    [DllImport("user32.dll", EntryPoint = "ClipCursor")]
    private static extern void ClipCursor(IntPtr rect);

    #endregion

    /// <summary>
    /// The panel passed to the constructor, used only by ClearAllClicks.
    /// </summary>
    private ConferencePanel m_Parent;
    protected override void OnContentChanged(object oldContent, object newContent)
    {
      base.OnContentChanged(oldContent, newContent);
      // Content that is not a conference user leaves ConferenceUser at its earlier value.
      IsUIConferenceUser = newContent is UIConferenceBaseUser;
      if (IsUIConferenceUser)
      {
        ConferenceUser = newContent as UIConferenceBaseUser;
        // Reloading at once puts the new user's stored polar position on screen.
        ReloadPostion();
      }
    }

    public UIConferenceBaseUser ConferenceUser { get; private set; }

    /// <summary>
    /// Reads the translation part of Position.Transform, which is where the item is drawn now. This
    /// can differ from RoomPosition, for example while the item sits at the whisper spot.
    /// </summary>
    public Point VisualPosition
    {
      get
      {
        var matrix = Position.Transform.Matrix;
        return new Point(matrix.OffsetX, Position.Transform.Matrix.OffsetY);
      }
    }

    /// <summary>
    /// The RoomPanel that hosts the item, set in OnApplyTemplate. Dragging, the bounds and the
    /// transforms all use it, so they work only after the template is applied.
    /// </summary>
    private RoomPanel m_parentPanel;
    /// <summary>
    /// Delegates to ConferencePanel.ClearClicks. OnMouseDown calls it before it takes a new press.
    /// </summary>
    public void ClearAllClicks()
    {
      if (m_Parent != null)
        m_Parent.ClearClicks();
    }
    /// <summary>
    /// Resets the two flags the mouse handlers share: leftPressed (press accepted for dragging) and
    /// moved (threshold passed).
    /// </summary>
    public void ClearClicks()
    {
      moved = false;
      leftPressed = false;
    }
    /// <summary>
    /// Hands the Positioning the panel's room-to-panel transform. It is refreshed after the
    /// template is applied and whenever the render size changes.
    /// </summary>
    public void UpdateVisualPosition()
    {
      if (m_parentPanel != null)
        Position.ToWorldTransform = m_parentPanel.ToPanelTransform;
    }

    #region SubMenu

    private const string defaultSubMenu = "PART_Sub";
    private RadialItemsControl _subMenu;

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      if (IsUIConferenceUser)
      {
        // The explicit cast throws if the visual parent is not a RoomPanel, so user items must be
        // hosted directly in one.
        m_parentPanel = (RoomPanel) VisualParent;
        UpdateVisualPosition();
        // The cast throws if PART_Sub is of another type. A missing part leaves _subMenu null.
        _subMenu = (RadialItemsControl) GetTemplateChild(defaultSubMenu);
      }
    }

    #endregion

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
      if (IsUIConferenceUser)
      {
        base.OnRenderSizeChanged(sizeInfo);
        UpdateVisualPosition();
      }
    }

    /// <summary>
    /// Position in room coordinates. Setting a different value also writes its polar form into
    /// ConferenceUser.VisualPosition, so ConferenceUser must be set first. Setting an equal value
    /// writes nothing.
    /// </summary>
    public Point RoomPosition
    {
      get { return m_RoomPosition; }
      set
      {
        if (m_RoomPosition != value)
        {
          m_RoomPosition = value;
          ConferenceUser.VisualPosition = Extensions.ToPolar(m_RoomPosition);

        }
      }
    }

    private Point m_RoomPosition;

    public Point ActualRoomPosition
    {
      get { return (Point) GetValue(ActualRoomPositionProperty); }
      set { SetValue(ActualRoomPositionProperty, value); }
    }


    /// <summary>
    /// Scales first and then translates. Matrix.Translate appends, so the translation itself is not
    /// scaled. For example, scale 1.25 and a point that FromCenter turns into (200, 100) give a
    /// matrix that scales by 1.25 and then moves by (200, 100).
    /// </summary>
    private Matrix GetTargetTransform(Point position, double scale)
    {
      var scaled = Matrix.Identity;
      scaled.Scale(scale, scale);
      var translated = PointHelper.FromCenter(m_parentPanel.ToPanelTransform.Transform(position), this);
      scaled.Translate(translated.X, translated.Y);
      return scaled;
    }


    #endregion
    /// <summary>
    /// Lowest and highest mouse positions allowed while dragging, in panel coordinates. m_Bounds is
    /// the rectangle they span.
    /// </summary>
    private Point m_min;
    private Point m_max;
    /// <summary>
    /// The press point inside the item. It is added into the bounds and handed to Remove during the
    /// move.
    /// </summary>
    private Point m_offset;
    private Rect m_Bounds;
    private bool moved;
    /// <summary>
    /// Panel point of the press, used as the reference for the drag threshold.
    /// </summary>
    private Point _MouseMouveOrigin;
    private bool leftPressed;
    /// <summary>
    /// Screen-space clip rectangle, computed at press time and applied once the drag starts.
    /// </summary>
    private Rectangle clip;

    /// <summary>
    /// Only a left press starts anything, and it first clears press state through the panel.
    /// Dragging is prepared only for Normal users or users waiting for a whisper.
    /// </summary>
    protected override void OnMouseDown(MouseButtonEventArgs e)
    {
      if (e.LeftButton != MouseButtonState.Pressed)
      {
        base.OnMouseDown(e);
        return;
      }
      // Clears press state through the panel before this item records a new press.
      ClearAllClicks();
      if (!IsUIConferenceUser)
      {
        base.OnMouseDown(e);
        return;
      }
      if (ConferenceUser.Audio == UIConferenceBaseUser.AudioState.Normal ||
          ConferenceUser.Audio == UIConferenceBaseUser.AudioState.WaitingForWhisper)
      {
        Cursor = Cursors.Hand;
        _MouseMouveOrigin = e.GetPosition(m_parentPanel);
        m_offset = e.GetPosition(this);

        // Limits the mouse so that the avatar, which these formulas treat as centred in the item,
        // stays inside the margins. For example, ActualWidth 100, AvatarWitdh 60, MarginH 10 and
        // m_offset.X 30 give m_min.X = -20 + 10 + 30 = 20. The item's left edge is then at -10 and
        // the avatar's at 10.
        m_min.X = (ConferencePanel.AvatarWitdh - ActualWidth)/2 + ConferencePanel.MarginH + m_offset.X;
        m_min.Y = (ConferencePanel.AvatarHeight - ActualHeight)/2 + ConferencePanel.MarginVTop + m_offset.Y;

        // With a 500-wide panel and the same numbers, m_max.X = 500 - 10 - 60 - 20 + 30 = 440. The
        // item's left edge is then at 410 and the avatar spans 430 to 490, which is MarginH from
        // the right edge.
        m_max.X = m_parentPanel.ActualWidth - ConferencePanel.MarginH - ConferencePanel.AvatarWitdh -
                  (ActualWidth - ConferencePanel.AvatarWitdh)/2 + m_offset.X;
        m_max.Y = m_parentPanel.ActualHeight - ConferencePanel.MarginVBottom - ConferencePanel.AvatarHeight -
                  (ActualHeight - ConferencePanel.AvatarHeight)/2 + m_offset.Y;


        m_Bounds = new Rect(m_min, m_max);

        // ClipCursor reads the four ints as left, top, right and bottom, so the two screen corners
        // are passed as they are. The conversion happens now, so the clip uses the panel's screen
        // position at press time.
        var ptmin = m_parentPanel.PointToScreen(m_min);
        var ptmax = m_parentPanel.PointToScreen(m_max);
        clip = new Rectangle((int) ptmin.X, (int) ptmin.Y, (int) ptmax.X, (int) ptmax.Y);
        leftPressed = true;
      }
      base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (!IsUIConferenceUser)
      {
        base.OnMouseMove(e);
        return;
      }
      if (e.LeftButton == MouseButtonState.Pressed)
      {
        if (leftPressed)
        {
          if (!moved)
          {
            // A squared distance above 4 means the mouse has moved more than 2 units from the
            // press point. This first crossing only starts the drag and does not move the item.
            var diff = _MouseMouveOrigin - e.GetPosition(m_parentPanel);
            moved = diff.LengthSquared > 4.0;
            if (moved)
            {
              e.Handled = true;
              // Capture keeps moves arriving once the cursor leaves the item, and the clip holds
              // the cursor over the allowed area.
              CaptureMouse();
              ClipCursor(ref clip);
            }
          }
          else
          {
            // A drag deselects the item, and OnMouseUp does not toggle selection after a drag.
            IsSelected = false;
            moved = true;
            e.Handled = true;
            var panelPosition = e.GetPosition(m_parentPanel);

            if (!m_Bounds.Contains(panelPosition))
            {
              panelPosition = Dalsavik.Windows.UI.Tools.Extensions.Restraint(m_Bounds, panelPosition);
            }

            // Remove with the press offset and ToCenter for this item turn the mouse point into
            // the item's panel offset, rounded to whole units.
            var newOffset = panelPosition.Remove(m_offset);
            var panelOffset = newOffset.ToCenter(this).Round();

            // The room point goes through the RoomPosition setter, which updates the user's polar
            // position. SetPosition then places the item directly, without AnimateTo.
            RoomPosition = m_parentPanel.ToRoomTransform.Transform(panelOffset);
            Position.SetPosition(RoomPosition);
          }
        }
      }
      base.OnMouseMove(e);
    }

    /// <summary>
    /// This also runs after ReleaseMouseCapture in OnMouseUp and when capture is taken away
    /// mid-drag, so the clip is freed in both cases.
    /// </summary>
    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
      if (moved)
        ClipCursor(IntPtr.Zero);
      base.OnLostMouseCapture(e);
    }

    protected override void OnMouseUp(MouseButtonEventArgs e)
    {
      // Only a release of the left button is handled.
      if (e.LeftButton != MouseButtonState.Released)
      {
        base.OnMouseUp(e);
        return;
      }

      if (!IsUIConferenceUser)
      {
        // Items without a conference user become selected on release and leave the event
        // unhandled.
        IsSelected = true;
        e.Handled = false;
        base.OnMouseUp(e);
        return;
      }
      // After a drag, the Hand cursor is dropped and the clip and capture are freed. Without a
      // drag, the click toggles selection.
      if (moved)
      {
        Cursor = null;
        e.Handled = true;
        ClipCursor(IntPtr.Zero);
        ReleaseMouseCapture();
      }
      else
      {
        IsSelected = !IsSelected;
      }
      // This runs after ReleaseMouseCapture, so OnLostMouseCapture still sees moved as true.
      ClearClicks();
      base.OnMouseUp(e);
    }

    protected override void OnSelected(RoutedEventArgs e)
    {
      base.OnSelected(e);
      // Selected user items move to z-index 10, above the 1 set by SetAudio and ReloadPostion.
      if (IsUIConferenceUser)
        Panel.SetZIndex(this, 10);
    }

    /// <summary>
    /// Only a Normal user drops back to z-index 1 here. A whispering user keeps the 10 that
    /// SetAudio gave it.
    /// </summary>
    protected override void OnUnselected(RoutedEventArgs e)
    {
      base.OnUnselected(e);
      if (IsUIConferenceUser)
      {
        if (ConferenceUser.Audio == UIConferenceBaseUser.AudioState.Normal)
        {
          Panel.SetZIndex(this, 1);
        }
      }
    }

    #region Audio

    public UIConferenceBaseUser.AudioState Audio
    {
      get { return (UIConferenceBaseUser.AudioState) GetValue(AudioProperty); }
      set { SetValue(AudioProperty, value); }
    }

    private static void AudioPropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
    {
      var oldState = (UIConferenceBaseUser.AudioState) args.OldValue;
      var newState = (UIConferenceBaseUser.AudioState) args.NewValue;
      // WPF already calls this only on a change, and SetAudio then animates to the spot the new
      // state calls for.
      if (oldState != newState)
      {
        var item = target as ConferencePanelItem;
        item.SetAudio(newState);
      }
    }

    /// <summary>
    /// Whispering moves the item to the shared whisper spot at scale 1.25, on top. WhisperingDown stays at
    /// the room position but passes 10 in the slot that PositionAnitmateTo fills with
    /// DistanceFactor. Any other state returns to the room position at scale 1.
    /// </summary>
    private void SetAudio(UIConferenceBaseUser.AudioState state)
    {
      switch (state)
      {
          case UIConferenceBaseUser.AudioState.Whispering:
          Position.AnimateTo(Positioning.WhisperPosition, 1.25, 1);
          Panel.SetZIndex(this, 10);
          break;
          case UIConferenceBaseUser.AudioState.WhisperingDown:
          Position.AnimateTo(RoomPosition, 1, 10);
          Panel.SetZIndex(this, 1);
          break;
        default:
          Position.AnimateTo(RoomPosition, 1);
          Panel.SetZIndex(this, 1);
          break;
      }
    }

    /// <summary>
    /// Applies the user's stored polar position without animation, using the same cases as
    /// SetAudio. A null user, or a polar value for which IsNull is true, leaves the item where it
    /// is.
    /// </summary>
    public void ReloadPostion()
    {
      if (ConferenceUser != null)
      {
        var pol = ConferenceUser.VisualPosition;
        if (!pol.IsNull())
        {
          RoomPosition = ConferenceUser.VisualPosition.ToCartesian();
          // The item's Audio property picks the case, not ConferenceUser.Audio.
          switch (Audio)
          {
            case UIConferenceBaseUser.AudioState.Whispering:
              Position.SetPosition(Positioning.WhisperPosition, 1.25, 1);
              Panel.SetZIndex(this, 10);
              break;
            case UIConferenceBaseUser.AudioState.WhisperingDown:
              Position.SetPosition(RoomPosition, 1, 10);
              Panel.SetZIndex(this, 1);
              break;
            default:
              Position.SetPosition(RoomPosition, 1);
              Panel.SetZIndex(this, 1);
              break;
          }
        }
      }
    }

    #endregion


    /// <summary>
    /// Moves only the drawing, at the current scale. RoomPosition and the user's stored position
    /// stay as they are.
    /// </summary>
    public void VisualAnitmateTo(Point position)
    {
      Position.AnimateTo(position, Position.Scale);
    }

    /// <summary>
    /// Keeps the current scale.
    /// </summary>
    public void PositionAnitmateTo(Point position)
    {
      PositionAnitmateTo(position, Position.Scale);
    }

    /// <summary>
    /// Unlike VisualAnitmateTo, this also stores the point as RoomPosition, which updates the user,
    /// and it keeps the current DistanceFactor.
    /// </summary>
    public void PositionAnitmateTo(Point position, double scale)
    {
      RoomPosition = position;
      Position.AnimateTo(position, scale, Position.DistanceFactor);
    }
  }
}
