/*
 * Shows an RTF document embedded in the resources assembly, then applies whole-word text
 * replacements from a bindable pattern list. Loading happens in OnApplyTemplate, after properties
 * set in XAML such as Resource and ReplaceStrings have been assigned. Clicked hyperlinks are
 * passed to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using Dalsavik.Windows.UI.Tools;

namespace Dalsavik.Windows.UI.Wizzards
{
  /// <summary>
  /// Logique d'interaction pour RTFReader.xaml
  /// </summary>
  public partial class RTFReader : UserControl
  {
    public Patterns ReplaceStrings { get; set; }
    public RTFReader()
    {
      InitializeComponent();

      TextView.AddHandler(Hyperlink.RequestNavigateEvent, new RequestNavigateEventHandler(RequestNavigateHandler));
    }
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      load();
    }
    /// <summary>
    /// Errors from starting the link target are swallowed, so a bad URI does nothing.
    /// </summary>
    private static void RequestNavigateHandler(object sender, RequestNavigateEventArgs args)
    {
      try
      {
        Process.Start(args.Uri.ToString());
      }
      catch
      {

      }
    }
    private void load()
    {
      var CurrentAssembly = System.Reflection.Assembly.Load("Dalsavik.Windows.Resources");
      // The resource name is built from Resource; for example, Resource "Intro" reads
      // Dalsavik.Windows.Resources.GetStarted.Intro.rtf.
      using (var stream = CurrentAssembly.GetManifestResourceStream("Dalsavik.Windows.Resources.GetStarted." + Resource + ".rtf"))
      {
        // The range spans the whole document, so loading replaces any earlier content.
        var textRange = new TextRange(TextView.Document.ContentStart, TextView.Document.ContentEnd);
        textRange.Load(stream, DataFormats.Rtf);
      }
      // Replacements run after loading and in list order, so later patterns see the text produced
      // by earlier ones.
      if (ReplaceStrings != null)
      {
      foreach (var pattern in ReplaceStrings)
      {
        Replace(pattern);
      }
    }
    }
    public void Replace(Pattern p)
    {
      // A pattern missing either side is skipped.
      if(p.Input==null || p.Replacement==null)
      {
        return;
      }
      var fr = new FindAndReplaceManager(TextView.Document);
      fr.Replace(p.Input, p.Replacement, FindOptions.MatchWholeWord);
    }


    public string Resource { get; set; }
  }
  /// <summary>
  /// A non-generic list type, so the pattern collection can be declared in XAML.
  /// </summary>
  public class Patterns : List<Pattern>
  {
  }
  /// <summary>
  /// A DependencyObject, so Input and Replacement can take bindings.
  /// </summary>
  public class Pattern : DependencyObject
  {
    public static readonly DependencyProperty InputProperty = DependencyProperty.Register("Input", typeof(string), typeof(Pattern), new UIPropertyMetadata(null, null));
    public const string InputPropertyName = "Input";

    public string Input
    {
      get
      {
        return (string)GetValue(InputProperty);

      }
      set
      {
        SetValue(InputProperty, value);
      }
    }
    public static readonly DependencyProperty ReplacementProperty = DependencyProperty.Register("Replacement", typeof(string), typeof(Pattern), new UIPropertyMetadata(null, null));
    public const string ReplacementPropertyName = "Replacement";

    public string Replacement
    {
      get
      {
        return (string)GetValue(ReplacementProperty);

      }
      set
      {
        SetValue(ReplacementProperty, value);
      }
    }
  }
}
