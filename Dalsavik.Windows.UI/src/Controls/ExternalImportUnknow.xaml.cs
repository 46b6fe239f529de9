/*
 * A user control that shows an ExternalImportViewModel, which its Import setter also installs as
 * the DataContext, and copies list selection changes into the model's UnknowSelected collection.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Controls
{
  public partial class ExternalImportUnknow : UserControl
  {
    #region Membres privés

    private ExternalImportViewModel m_Import;
    #endregion

    public ExternalImportUnknow()
    {
      InitializeComponent();
    }

    public ExternalImportViewModel Import
    {
      get
      {
        return this.m_Import;
      }
      set
      {
        this.m_Import = value;
        this.DataContext = this.m_Import;
      }
    }

    /// <summary>
    /// The rows picked in the list are the ones InviteSelectedUnknow sends to.
    /// </summary>
    private void LbResult_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Import must be set before the list's selection can change, since m_Import is read here
      // without a null check; removals are applied before additions.
      foreach (var item in e.RemovedItems)
        this.m_Import.UnknowSelected.Remove(item);
      foreach (var item in e.AddedItems)
        this.m_Import.UnknowSelected.Add(item);
    }
  }
}
