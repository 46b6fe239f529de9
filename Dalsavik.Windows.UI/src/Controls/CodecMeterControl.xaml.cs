/*
 * A five-block quality meter driven by an integer Value from 0 to 5, defaulting to 4. The static
 * constructor loads five shared brushes from the application resources. OnApplyTemplate pairs the
 * five XAML rectangles with their levels and colours, then paints them with UpdateBlocks. Every
 * later change to Value repaints through the dependency property callback. A Value of zero hides
 * the bars and shows the bad-quality icon instead.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Dalsavik.Presentation.ViewModel;
using System.Collections.Generic;
using System.Windows.Media.Effects;
namespace Dalsavik.Windows.UI.Controls
{
  public partial class CodecMeterControl : UserControl
  {
    #region static
    /// <summary>
    /// The change callback repaints only the control instance whose Value changed.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
      "Value",
      typeof(int),
      typeof(CodecMeterControl),
      new UIPropertyMetadata(4, (sender, e) => 
      {
        if( e.NewValue != e.OldValue )
        {
          CodecMeterControl sd = (CodecMeterControl)sender;
          // Before OnApplyTemplate the block list is empty, so this call only switches the graph
          // and icon visibility.
          sd.UpdateBlocks();
        }
      }));

    #endregion

    #region classe BLock
    /// <summary>
    /// Links a rectangle from the XAML to the minimum Value at which it lights and the colour it
    /// gives when it is the highest lit block.
    /// </summary>
    public class Block
    {
      public Block(int level, Rectangle visual, Brush color)
      {
        this.Level = level;
        this.Visual = visual;
        this.Color = color;
      }

      public int Level
      {
        get;
        set;
      }

      public Brush Color
      {
        get;
        set;
      }


      public Rectangle Visual
      {
        get;
        set;
      }
    }
    #endregion

    #region Membres privés

    /// <summary>
    /// Shared by every instance and filled once by the static constructor; disabled is also the
    /// starting BarBackground.
    /// </summary>
    static Brush disabled = null;
    static Brush enabled = null;
    static Brush red = null;
    static Brush orange = null;
    static Brush green = null;

    /// <summary>
    /// Kept in order from level 5 down to level 1, because UpdateBlocks takes its colour from the
    /// first lit entry.
    /// </summary>
    private List<Block> _blocs = new List<Block>();
    #endregion

    #region construction
    /// <summary>
    /// initnalisation des composants
    /// </summary>
    public CodecMeterControl()
    {
      // BarBackground is the fill that unlit blocks receive.
      this.BarBackground = disabled;
      InitializeComponent();
    }

    static CodecMeterControl()
    {
      // Application.Current must exist and hold all five keys, since FindResource throws when a
      // key is not found.
      disabled = (Brush)Application.Current.FindResource("DalsavikLightGreyBrush");
      enabled = (Brush)Application.Current.FindResource("DalsavikMediumGreyBrush");
      green = (Brush)Application.Current.FindResource("DalsavikGreenBrush");
      orange = (Brush)Application.Current.FindResource("DalsavikOrangeBrush");
      red = (Brush)Application.Current.FindResource("DalsavikRedBrush");
    }
    #endregion

    #region Properties

    /// <summary>
    /// Le background des blocks
    /// </summary>
    public Brush BarBackground
    {
      get;
      set;
    }

    #endregion

    #region Template
    public override void OnApplyTemplate()
    {
      // Highest level first, so the strongest lit block is met first in the paint loop.
      this._blocs.Add(new Block(5, this.Block4, green));
      this._blocs.Add(new Block(4, this.Block3, green));
      this._blocs.Add(new Block(3, this.Block2, orange));
      this._blocs.Add(new Block(2, this.Block1, red));
      this._blocs.Add(new Block(1, this.Block0, red));
      this.UpdateBlocks();
    }
    #endregion

    #region private update
    /// <summary>
    /// Walks the blocks from highest to lowest level, lighting each block whose level is at or
    /// below Value and filling the rest with BarBackground.
    /// </summary>
    private void UpdateBlocks()
    {
      if (this.Value == 0 )
      {
        this.Graph.Visibility = Visibility.Collapsed;
        this.BadQualityIcon.Visibility = Visibility.Visible;
        return;
      }
      else
      {
        this.Graph.Visibility = Visibility.Visible;
        this.BadQualityIcon.Visibility = Visibility.Collapsed;
      }

      // Every lit block takes the colour of the highest lit one: for Value 3, levels 5 and 4 stay
      // unlit, level 3 sets orange, and levels 2 and 1 are also painted orange.
      Brush brosh = null;
      for (int i = 0; i < this._blocs.Count; i++)
      {
        var bl = this._blocs[i];
        if (this.Value >= bl.Level)
        {
          if( brosh == null )
            brosh = bl.Color;
          bl.Visual.Fill = brosh;
        }
        else
          bl.Visual.Fill = this.BarBackground;
      }
    }

    #endregion
    
    #region Value
    /// <summary>
    /// Niveau de qualité de 0 (erroné) à 5
    /// 
    /// 5 Blocks + le erroné
    /// </summary>
    public int Value
    {
      get
      {
        return (int)GetValue(ValueProperty);
      }

      set
      {
        SetValue(ValueProperty, value);
      }
    }
    #endregion
  }
}
