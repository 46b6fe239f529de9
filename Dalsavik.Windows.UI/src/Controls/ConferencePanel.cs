using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Dalsavik.Windows.UI.Helpers;
using Dalsavik.Windows.UI.Tools;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// The conference room: a list whose items are ConferencePanelItems laid out on a RoomPanel, each
  /// user placed by its room position. The static sizes are the avatar box and the margins that
  /// keep it inside the panel.
  /// </summary>
  public class ConferencePanel : ListBox
  {
    public static double AvatarHeight = 60;
    public static double AvatarWitdh = 60;
    public static double MarginH = 20;
    public static double MarginVTop = 20;
    public static double MarginVBottom = 20;

    static ConferencePanel()
    {
      var panel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(RoomPanel)));
      panel.Seal();
      ItemsPanelProperty.OverrideMetadata(typeof(ConferencePanel), new FrameworkPropertyMetadata(panel));
    }

    protected override DependencyObject GetContainerForItemOverride()
    {
      return new ConferencePanelItem(this);
    }

    protected override bool IsItemItsOwnContainerOverride(object item)
    {
      return item is ConferencePanelItem;
    }

    private ConferencePanelItem[] Users()
    {
      return Items.Cast<object>()
        .Select(i => ItemContainerGenerator.ContainerFromItem(i) as ConferencePanelItem)
        .Where(c => c != null && c.IsUIConferenceUser)
        .ToArray();
    }

    public void ClearClicks()
    {
      foreach (var item in Items.Cast<object>().Select(i => ItemContainerGenerator.ContainerFromItem(i) as ConferencePanelItem))
      {
        if (item != null)
          item.ClearClicks();
      }
    }

    /// <summary>
    /// Spreads all users evenly over the half circle, from the left to the right.
    /// </summary>
    public void AutoPlace()
    {
      Place(true);
    }

    /// <summary>
    /// Users who have no position yet take their slot on the half circle; with all set, the others
    /// keep theirs.
    /// </summary>
    private void Place(bool all)
    {
      var users = Users();
      for (int i = 0; i < users.Length; i++)
      {
        if (!all && !users[i].ConferenceUser.VisualPosition.IsNull())
          continue;
        double scale;
        var position = Placement.GetPlacement(Math.PI * (users.Length - i) / (users.Length + 1), out scale);
        users[i].PositionAnitmateTo(position, scale);
      }
    }

    protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
    {
      base.OnItemsChanged(e);
      // The containers exist once layout has run.
      Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => Place(false)));
    }

    /// <summary>
    /// The room transforms depend on the panel size, so they are rebuilt after each arrange.
    /// </summary>
    protected override Size ArrangeOverride(Size arrangeBounds)
    {
      var size = base.ArrangeOverride(arrangeBounds);
      var room = VisualTree.FindChild<RoomPanel>(this);
      if (room != null)
      {
        room.UpdateTransforms();
        foreach (var item in Users())
          item.UpdateVisualPosition();
      }
      return size;
    }
  }
}
