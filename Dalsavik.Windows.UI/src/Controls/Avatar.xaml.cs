/*
 * Avatar user control that exposes an image Uri as Source and an outline width as StrokeThickness,
 * both as dependency properties, so its XAML or a template can bind to them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
  public class Avatar : UserControl
  {
    public const string SourcePropertyName = "Source";
    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof (Uri), typeof (Avatar), new UIPropertyMetadata(null));
    public const string StrokeThicknessPropertyName = "StrokeThickness";
    /// <summary>
    /// Defaults to 0.0 until a value is set or bound.
    /// </summary>
    public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof (double), typeof (Avatar), new UIPropertyMetadata(0.0));

    public Uri Source
    {
      get { return (Uri) GetValue(SourceProperty); }
      set { SetValue(SourceProperty, value); }
    }

    public double StrokeThickness
    {
      get { return (double) GetValue(StrokeThicknessProperty); }
      set { SetValue(StrokeThicknessProperty, value); }
    }
  }
}
