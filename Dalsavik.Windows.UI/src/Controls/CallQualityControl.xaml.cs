/*
 * Signal-bar style call quality indicator. Value, which defaults to 4, selects how many of five
 * rectangles are lit, and all lit bars share one colour taken from the highest lit level. Brushes
 * come from application resources, which must hold the five named keys before the first control is
 * created.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// Interaction logic for CallQualityControl.xaml
  /// </summary>
  public partial class CallQualityControl : Border
  {
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value"
      , typeof(int)
      , typeof(CallQualityControl)
      , new UIPropertyMetadata(4, (sender, e) =>
      {
        if(e.NewValue != e.OldValue)
        {
          var ctrl = (CallQualityControl)sender;
          ctrl.UpdateBlocks();
        }
      }));

    public class Block
    {
      public Block(int level, Rectangle visual, Brush color)
      {
        Level = level;
        Visual = visual;
        Color = color;
      }

      public int Level { get; set; }
      public Brush Color { get; set; }
      public Rectangle Visual { get; set; }
    }
    /// <summary>
    /// Ordered from level 5 down to 1, which lets UpdateBlocks take the colour from the first lit
    /// block.
    /// </summary>
    List<Block> _blocs = new List<Block>();

    public CallQualityControl()
    {
      InitializeComponent();
      _blocs.Add(new Block(5, Block4, green));
      _blocs.Add(new Block(4, Block3, orangeGreen));
      _blocs.Add(new Block(3, Block2, orange));
      _blocs.Add(new Block(2, Block1, darkOrange));
      _blocs.Add(new Block(1, Block0, red));
      UpdateBlocks();
    }

    private static Brush red = null;
    private static Brush orange = null;
    private static Brush orangeGreen = null;
    private static Brush darkOrange = null;
    private static Brush green = null;
    static CallQualityControl()
    {
      green = (Brush)Application.Current.FindResource("DalsavikGreenBrush");
      orangeGreen = (Brush)Application.Current.FindResource("DalsavikOrangeGreenBrush");
      darkOrange = (Brush)Application.Current.FindResource("DalsavikDarkOrangeBrush");
      orange = (Brush)Application.Current.FindResource("DalsavikOrangeBrush");
      red = (Brush)Application.Current.FindResource("DalsavikRedBrush");
    }

    private void UpdateBlocks()
    {
      int lvl = Value;
      // 0 is shown as 1, so the red bottom bar stays lit.
      if (lvl == 0)
        lvl = 1;

      Brush color = null;
      // Example: with Value 3, levels 5 and 4 turn transparent, level 3 sets orange, and levels 2
      // and 1 are also painted orange. Values above 5 light every bar green, and negative values
      // light none.
      for (int i = 0; i < _blocs.Count; i++)
      {
        Block b = _blocs[i];
        if (lvl >= b.Level)
        {
          if (color == null)
            color = b.Color;
          b.Visual.Fill = color;
        }
        else
        {
          b.Visual.Fill = Brushes.Transparent;
        }
      }
    }

    public int Value
    {
      get { return (int)GetValue(ValueProperty); }
      set { SetValue(ValueProperty, value); }
    }
  }
}
