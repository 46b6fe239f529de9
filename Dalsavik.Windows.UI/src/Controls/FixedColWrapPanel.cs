/*
 * A WrapPanel that sets ItemWidth to its rendered width divided by Columns (default 2), so each
 * row holds Columns items. ItemWidth is recomputed only when the rendered size changes, not when
 * Columns alone changes.
 */
using System.Windows;
using System.Windows.Controls;
namespace Dalsavik.Windows.UI.Controls
{
  class FixedColWrapPanel : WrapPanel
  {
    public const string ColumnsPropertyName = "Columns";


    public static readonly DependencyProperty ColumnsProperty =
        DependencyProperty.Register(ColumnsPropertyName, typeof(int), typeof(FixedColWrapPanel), new UIPropertyMetadata(2));

    /// <summary>
    /// Gets or sets the columns.
    /// </summary>
    /// <value>
    /// The columns.
    /// </value>
    public int Columns
    {
      get { return (int)GetValue(ColumnsProperty); }
      set { SetValue(ColumnsProperty, value); }
    }

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
      base.OnRenderSizeChanged(sizeInfo);
      // For example, a width of 600 with Columns 3 gives an ItemWidth of 200.
      this.ItemWidth = sizeInfo.NewSize.Width / this.Columns;
    }
  }
}
