/*
 * A templated control that finds a ConferencePanel in its template part. Any mouse press inside
 * the room first clears that panel's clicks. A lazily created command asks the panel to place its
 * items automatically again. Both paths do nothing when the template has no such part.
 */
namespace Dalsavik.Windows.UI.Controls
{
  using System;
  using System.Windows;
  using System.Windows.Input;
  using GalaSoft.MvvmLight.Command;
  using System.Windows.Controls;

  [TemplatePart(Name="PART_ConferencePanel", Type = typeof(ConferencePanel))]
  public partial class ConferenceRoom : Control
  {

    #region Membres privés

    private ConferencePanel m_conferencePanel;
    private RelayCommand m_ResetPlacementCommand;

    static ConferenceRoom()
    {
      // Makes WPF look up the theme style keyed to ConferenceRoom instead of the base Control
      // style.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(ConferenceRoom), new FrameworkPropertyMetadata(typeof(ConferenceRoom)));
    }

    #region construction

    /// <summary>
    /// initilaisation des composants
    /// </summary>
    public ConferenceRoom()
    {
      InitializeComponent();
    }

    #endregion

    #region gestion du template

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      // The as-cast yields null when the part is missing or of another type, so every use checks
      // for null.
      this.m_conferencePanel = this.GetTemplateChild("PART_ConferencePanel") as ConferencePanel;
    }

    #endregion

    #region event read udpate

    /// <summary>
    /// This is the tunnelling preview, so the clicks are cleared before any element inside the room
    /// handles the new press.
    /// </summary>
    protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
    {
      if( null!=this.m_conferencePanel )
        this.m_conferencePanel.ClearClicks();
      base.OnMouseDown(e);
    }

    #endregion


    #endregion

    #region Properties

    public RelayCommand ResetPlacementCommand
    {
      get
      {
        // Created on first read and reused afterwards, so bindings always see the same command
        // instance.
        if (null==m_ResetPlacementCommand)
        this.m_ResetPlacementCommand = new RelayCommand(() =>
          {
            if (null != this.m_conferencePanel)
              this.m_conferencePanel.AutoPlace();
          });
        return this.m_ResetPlacementCommand;
      }
    }

    #endregion

  }
}
