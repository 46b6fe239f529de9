/*
 * Represents a fixed demo conference entry in the history list. Almost every property returns a
 * constant, and the mutable ones (Period, IsActive, Viewed, Contacts) are plain auto-properties
 * with no change notification. Joining does nothing locally and only broadcasts a state message
 * asking for the demo to be created. Date is pinned to DateTime.MaxValue, so TimeStamp, the
 * negated ticks, is lower than the TimeStamp of any real date.
 */
namespace Dalsavik.Presentation.Data.ConferenceHistory
{
  using System;
  using System.Collections.ObjectModel;

  using GalaSoft.MvvmLight;
  using GalaSoft.MvvmLight.Command;

  using Dalsavik.IM.Model.Domain;
  using Dalsavik.Presentation.Enums;
  using Dalsavik.Presentation.Messages;

  /// <summary>
  /// Represents the demo conference entry that the user can join to try the application.
  /// </summary>
  public class UIDemoConferenceHistory : ObservableObject, IUIConferenceHistory, IContactListItemComparer
  {
    #region Properties

    #region Deleted

    /// <summary>
    /// The <see cref="Deleted" /> property's name.
    /// </summary>
    public const string DeletedPropertyName = "Deleted";

    /// <summary>
    /// Gets or sets the Deleted property.
    /// </summary>
    public bool Deleted
    {
      get { return m_Deleted; }

      set
      {
        if (m_Deleted == value)
        {
          return;
        }

        m_Deleted = value;
        RaisePropertyChanged(DeletedPropertyName);
      }
    }

    private bool m_Deleted;

    #endregion
    #region JoinCommand

    /// <summary>
    /// The command is created on first access and then cached. Its action sends a
    /// ConferenceStateMessage with a null first argument and the CreatingDemo state. It has no
    /// CanExecute predicate, which agrees with IsJoinable always being true.
    /// </summary>
    public RelayCommand JoinCommand {
      get {
        return m_JoinCommand
          ?? (m_JoinCommand = new RelayCommand(
            () => {
              ConferenceStateMessage.Send(null, ConferenceState.CreatingDemo);
            }
        ));
      }
    }

    private RelayCommand m_JoinCommand;

    public int Priority
    {
      get { return 0; }
    }

    public bool HasDetails { get { return false; } }

    #endregion

    #endregion
    public int Level {
      get { return 1; }
    }

    /// <summary>
    /// The group is read from the global ViewModelLocator on every access and is not stored in this
    /// instance.
    /// </summary>
    public UsersGroup Group {
      get {
        return ViewModelLocator.Instance.Groups.DemoGroup;
      }
    }

    public string LabelKey { get { return ConferenceTitle; } }

    public UIDemoConferenceHistory()
    {
      // Each instance gets a fresh GUID string, so two demo entries never share an InternalKey.
      InternalKey = Guid.NewGuid().ToString();
    }

    public string ConferenceTitle {
      get { return "Demo Conference"; }
    }

    public string InternalKey { get; private set; }

    public ObservableCollectionEx<UIBaseContact> Contacts { get; set; }

    public long TimeStamp {
      // Negating DateTime.MaxValue.Ticks cannot overflow, because those ticks are well below
      // long.MaxValue.
      get { return -Date.Ticks; }
    }

    public DateTime Date {
      get { return DateTime.MaxValue; }
      // The setter discards the value, so Date always stays DateTime.MaxValue.
      set { }
    }

    public string Name { 
      get {
        return "Demo conférence " +" Details";
      }
    }

    public string Status { 
      get {
        return "Click on join to try dalsavik";
      }
    }

    public ActivityPeriod Period { get; set; }

    public bool IsActive { get; set; }

    public bool Viewed { get; set; }

    /// <summary>
    /// The demo entry is always grouped with the live conferences.
    /// </summary>
    public CustomGroup Category
    {
      get { return ConferenceHistoryCategory.Live; }
    }

    /// <summary>
    /// Dispose is empty because this class holds no subscriptions, tasks or tokens.
    /// </summary>
    public void Dispose()
    {
    }

    public bool IsJoinable {
      get { return true; }
    }
  }
}
