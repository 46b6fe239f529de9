/*
 * Favorite item that runs a caller-assigned Action through ActionCommand and exposes a notifying
 * Name, Icon and Tag for display. It always reports itself as valid.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Presentation.Data.Favorites
{
  public class UIActionFavorite : UIBaseFavorite
  {
    #region Action
    public Action Action
    {
      get;
      set;
    }
    #endregion Action

    #region ActionCommand
    private RelayCommand m_ActionCommand = null;
    public RelayCommand ActionCommand
    {
      get
      {
        // The command is created once, but Action is read at execution time, so reassigning Action
        // later still takes effect. A null Action makes execution do nothing.
        return m_ActionCommand ?? (m_ActionCommand =
          new RelayCommand(() =>
          {
            if (Action != null)
              Action();
          }));
      }
    }
    #endregion ActionCommand

    #region isValid
    public override bool IsValid
    {
      // True even when Action is null.
      get { return true; }
    }


    #endregion isValid

    #region Name
    public const string NamePropertyName = "Name";
    private string m_Name = null;
    public string Name
    {
      get
      {
        return m_Name;
      }

      set
      {
        if (m_Name == value)
        {
          return;
        }

        m_Name = value;
        RaisePropertyChanged(NamePropertyName);
      }
    }
    #endregion

    #region Icon
    public const string IconPropertyName = "Icon";
    private Uri m_Icon = null;

    public Uri Icon
    {
      get
      {
        return m_Icon;
      }

      set
      {
        // Uri's == compares by value, so assigning an equal Uri raises no notification.
        if (m_Icon == value)
        {
          return;
        }

        m_Icon = value;
        RaisePropertyChanged(IconPropertyName);
      }
    }
    #endregion Icon

    #region Tag
    public const string TagPropertyName = "Tag";
    private string m_Tag = null;
    public string Tag
    {
      get
      {
        return m_Tag;
      }

      set
      {
        if (m_Tag == value)
        {
          return;
        }

        m_Tag = value;
        RaisePropertyChanged(TagPropertyName);
      }
    }
    #endregion Tag
  }
}
