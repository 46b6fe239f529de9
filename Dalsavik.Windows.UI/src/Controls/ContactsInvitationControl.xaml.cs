/*
 * A search-and-invite user control. Pressing Enter in the search box is treated as a press of the
 * search button. ImportCommand turns its ExternalNetwork parameter into an OnImport event, so
 * hosts can react to an import without knowing about commands.
 */
using System;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Data.ExternalNetworks;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// Permet de selectionner n'importe qu'ele contacts
  /// </summary>
  public partial class ContactsInvitationControl : UserControl
  {
    #region Membres privés

    /// <summary>
    /// Created lazily by ImportCommand.
    /// </summary>
    private RelayCommand<ExternalNetwork> m_ImportCommand;

    #endregion
    /// <summary>
    /// Evénement rélisé lors de l'importation
    /// </summary>
    public event EventHandler<ExternalNetworkEventArgs> OnImport;

    /// <summary>
    /// ctor
    /// </summary>
    public ContactsInvitationControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Gère la touche entrée
    /// </summary>
    private void SearchTB_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (Key.Return == e.Key)
      {
        // Moving focus first also means a Text binding with the default LostFocus trigger, if
        // there is one, pushes the typed text before the click.
        this.BtnSearch.Focus();
        // The Click routed event is raised from this control, with the search button as source, so
        // Click handlers on this control or its ancestors receive it.
        this.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.BtnSearch));
      }
    }

    #region Properties

    /// <summary>
    /// Importation pour un contact
    /// </summary>
    public RelayCommand<ExternalNetwork> ImportCommand
    {
      get
      {
        if (null == this.m_ImportCommand)
          this.m_ImportCommand = new RelayCommand<ExternalNetwork>((r) =>
          {
            // With no subscribers the command does nothing; the parameter, possibly null, is
            // passed on unchanged as Network.
            if( this.OnImport != null )
              this.OnImport(this, new ExternalNetworkEventArgs() { Network = r });
          });

        return m_ImportCommand;
      }
    }

    #endregion
  }

}
