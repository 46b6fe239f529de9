/*
 * Loads and edits the signed-in user's own profile for binding in the UI. The profile is fetched
 * through the profile service, its fields are copied into bindable properties, and the email and
 * phone collections are rebuilt on the UI dispatcher; a wait handle is then set so that callers of
 * WaitForProfileLoaded can go on. Edits travel back the other way: StatusMessage and SaveProfile
 * write the fields into the profile and commit them, reloading on failure, while presence, avatar,
 * email and phone operations each call the service and settle the UI state in their callbacks. The
 * constructor subscribes to service notifications and core command messages, and RemoveEvent
 * detaches them. Two lock objects guard the email and phone collections, and every change to those
 * collections is posted to the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using log4net;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Properties;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// FirstName, LastName, NickName, City, Company, Country, JobTitle, Avatar and
    /// RaisePropertyChanged are not declared here, so they come from ProfileInfos, which also
    /// declares the overridden SaveProfile and RemoveEvent. LoadAvatar passes this instance to the
    /// image loader.
    /// </summary>
    public class ProfileViewModel :
        ProfileInfos, 
        IProfilImage
    {
        #region Bindable fields

        /// <summary>
        /// These name constants are the strings passed to RaisePropertyChanged, so each one must
        /// match its property name exactly or bindings will not refresh.
        /// </summary>
        public const string UserIDPropertyName = "UserID";
        #region UserID

        private Guid m_UserID;

        public Guid UserID
        {
            get
            {
                return m_UserID;
            }

            set
            {
                // Returning early on an equal value means no change notification is raised when
                // nothing changed; the other property setters in this class follow the same
                // pattern.
                if (m_UserID == value)
                {
                    return;
                }

                m_UserID = value;
                RaisePropertyChanged(UserIDPropertyName);
            }
        }

        #endregion

        /// <summary>
        /// Sets the busy flag, then prepares the image bytes and uploads them on a thread-pool
        /// task. The service callback reads the new image Guid, stores the bytes in ImageCache
        /// under that Guid to get a Uri, and posts the Avatar update to the UI thread. IMException
        /// failures are logged at Info level and any other failure at Error level.
        /// </summary>
        public void SetAvatar(BitmapSource frame)
        {
            AvatarUploading = true;
            // Freezing makes the bitmap readable from the task's thread. WPF requires Freeze to be
            // called on the thread that owns the frame, so this step has to happen here, before
            // the task starts.
            frame.Freeze();
            Task.Factory.StartNew(() =>
                                  {
                                      byte[] img = ImageCache.PrepareAvatar(frame);
                                      m_ProfileService.ChangeAvatar(img,
                                                                  result =>
                                                                  {
        
                                                                      try
                                                                      {
                                                                          // An exception thrown while reading the result or
                                                                          // caching the bytes skips the UI update and goes to
                                                                          // the catch blocks below.
                                                                          Guid imgGuid = result.Result.Guid;
                                                                          var uri = ImageCache.SerializeAvatar(imgGuid, img);
                                                                          // CheckBeginInvokeOnUI runs the lambda directly when
                                                                          // already on the UI thread and otherwise queues it
                                                                          // on the dispatcher, so Avatar is always assigned on
                                                                          // the UI thread.
                                                                          DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                                          {
                                                                              Avatar = uri;
                                                                              AvatarUploading = false;
                                                                          });
                                                                      }
                                                                      catch (IMException ex)
                                                                      {
                                                                          _log.Info("ChangeAvatar failed", ex);
                                                                      }
                                                                      catch (Exception ex)
                                                                      {
                                                                          _log.Error("ChangeAvatar failed", ex);
                                                                      }
                                                                      finally
                                                                      {
                                                                          // Runs whether the upload succeeded or threw, so the
                                                                          // flag is not left set after a failure. On success
                                                                          // the posted lambda clears it too, and the equality
                                                                          // guard turns that second write into a no-op.
                                                                          AvatarUploading = false;
                                                                      }
                                                                  });
                                  });
        }

        public const string AvatarUploadingPropertyName = "AvatarUploading";
        #region AvatarUploading

        /// <summary>
        /// True from the start of SetAvatar until the ChangeAvatar callback finishes.
        /// </summary>
        private bool m_AvatarUplaoding;

        public bool AvatarUploading
        {
            get
            {
                return m_AvatarUplaoding;
            }

            set
            {
                if (m_AvatarUplaoding == value)
                {
                    return;
                }

                m_AvatarUplaoding = value;
                RaisePropertyChanged(AvatarUploadingPropertyName);
            }
        }

        #endregion

        public const string PresencePropertyName = "Presence";
        #region Presence

        /// <summary>
        /// Starts from the persisted settings value, so the last presence that was confirmed and
        /// saved is shown at startup.
        /// </summary>
        private PresenceState m_Presence = ModelSettings.Default.Presence;

        public PresenceState Presence
        {
            get
            {
                return m_Presence;
            }

            set
            {
                if (m_Presence == value)
                {
                    return;
                }
                // The setter is optimistic: it stores and announces the new value at once, and
                // only then asks the server. On success the value is saved to settings; on failure
                // the value captured here is restored and announced again. For example, going from
                // Online to Away with a failing server call shows Away briefly and then returns to
                // Online.
                var oldPresence = m_Presence;
                m_Presence = value;
                RaisePropertyChanged(PresencePropertyName);
                ChangePresence(m_Presence,
                    res =>
                    {
                        if (res)
                        {
                            ModelSettings.Default.Presence = m_Presence;
                        }
                        else
                        {
                            m_Presence = oldPresence;
                            RaisePropertyChanged(PresencePropertyName);
                        }
                    });
            }
        }

        /// <summary>
        /// Converts the state with ToApi, sends it to the service, and passes result.Success to
        /// complete when a callback is given. Exceptions thrown inside the callback are logged, not
        /// propagated. CoreCommandProcess calls this without a callback, so those changes neither
        /// touch m_Presence nor save to settings.
        /// </summary>
        private void ChangePresence(PresenceState presence, Action<bool> complete = null)
        {
            m_ProfileService.ChangePresence(presence.ToApi(),
                                          result =>
                                          {
                                              try
                                              {
                                                  if(complete != null)
                                                  {
                                                      complete(result.Success);
                                                  }
                                              }
                                              catch (IMException ex)
                                              {
                                                  _log.Info("ChangePresence failed", ex);
                                              }
                                              catch (Exception ex)
                                              {
                                                  _log.Error("ChangePresence failed", ex);
                                              }
                                          });
        }

        #endregion

        private RelayCommand<PresenceState> m_changeStateCommand;

        public RelayCommand<PresenceState> ChangeStateCommand
        {
            get
            {
                // Created once on first access. Executing it goes through the Presence setter, so
                // the same server call and rollback apply.
                return m_changeStateCommand ?? (m_changeStateCommand = new RelayCommand<PresenceState>(p => Presence = p));
            }
        }

        public const string StatusMessagePropertyName = "StatusMessage";
        #region StatusMessage

        private string m_StatusMessage = "";

        public string StatusMessage
        {
            get
            {
                return m_StatusMessage;
            }

            set
            {
                if (m_StatusMessage == value)
                {
                    return;
                }

                m_StatusMessage = value;
                // Every distinct edit commits the whole profile before the change notification is
                // raised. SaveProfile does nothing until m_Profile is loaded, and UpdateProfile
                // writes the backing field directly so that loading a profile does not send it
                // straight back.
                SaveProfile();
                RaisePropertyChanged(StatusMessagePropertyName);
            }
        }

        #endregion

        public const string EmailsPropertyName = "Emails";
        #region Emails

        /// <summary>
        /// In this class the list is mutated only inside dispatcher callbacks while m_mailsLock is
        /// held. UpdateProfile refills it in place rather than replacing it.
        /// </summary>
        private ObservableCollection<ProfileElementEmail> m_Emails = new ObservableCollection<ProfileElementEmail>();

        public ObservableCollection<ProfileElementEmail> Emails
        {
            get
            {
                return m_Emails;
            }

            set
            {
                if (m_Emails == value)
                {
                    return;
                }

                m_Emails = value;
                RaisePropertyChanged(EmailsPropertyName);
            }
        }

        #endregion

        public const string PhoneNumbersPropertyName = "PhoneNumbers";
        #region PhoneNumbers

        private ObservableCollection<ProfileElementPhone> m_PhoneNumbers = new ObservableCollection<ProfileElementPhone>();

        public ObservableCollection<ProfileElementPhone> PhoneNumbers
        {
            get
            {
                return m_PhoneNumbers;
            }

            set
            {
                if (m_PhoneNumbers == value)
                {
                    return;
                }

                m_PhoneNumbers = value;
                RaisePropertyChanged(PhoneNumbersPropertyName);
            }
        }

        #endregion

        #region AddingOperation

        /// <summary>
        /// m_mailsLock guards Emails and m_phoneLock guards PhoneNumbers. Each is taken around
        /// every mutation and around the sweeps that reset the default entry.
        /// </summary>
        private object m_mailsLock = new object();
        private object m_phoneLock = new object();
        
        /// <summary>
        /// CreateOnSever runs inside the dispatcher callback while the lock is held, and the
        /// element is added only when it returns true. CanExecute is then refreshed because the
        /// five-entry limit may now have been reached.
        /// </summary>
        private void AddEmail(ProfileElementEmail email)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lock (m_mailsLock)
                {
                    if (email.CreateOnSever())
                    {
                        Emails.Add(email);
                    }
                }
                AddEmailCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Asks the server to remove the address first, then removes it from the list. A null
        /// element is ignored.
        /// </summary>
        internal void RemoveEmailFromServeurAndUI(ProfileElementEmail email)
        {
            if (email != null)
            {
                email.RemoveOnServer();
                RemoveEmailFromUI(email);
            }
        }

        /// <summary>
        /// The removal itself is posted to the UI thread, but the CanExecute refresh runs straight
        /// away on the calling thread, even when email is null.
        /// </summary>
        internal void RemoveEmailFromUI(ProfileElementEmail email)
        {
            if (email != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    lock (m_mailsLock)
                    {
                        Emails.Remove(email);
                    }
                });
            }
            AddEmailCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The phone appears as soon as CreateOnSever returns true. If the server later reports
        /// false in the callback, a second posted action removes it under the same lock. For
        /// example, a number rejected by the server shows up briefly and then disappears. If
        /// CreateOnSever returns false, the phone is never added.
        /// </summary>
        private void AddPhone(ProfileElementPhone phone)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lock (m_phoneLock)
                {
                    ProfileElementPhone e = phone;
                    if(e.CreateOnSever(res =>
                    {
                        if(res == false)
                        {
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                lock (m_phoneLock)
                                {
                                    PhoneNumbers.Remove(phone);
                                }
                            });
                        }
                    }))
                    {
                        PhoneNumbers.Add(phone);
                    }
                }
                AddPhoneCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Asks the server to remove the number first, then removes it from the list. A null
        /// element is ignored.
        /// </summary>
        internal void RemovePhoneFromServerAndUI(ProfileElementPhone phone)
        {
            if (phone != null)
            {
                phone.RemoveOnServer();
                RemovePhoneFromUI(phone);
            }
        }

        internal void RemovePhoneFromUI(ProfileElementPhone phone)
        {
            if (phone != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    lock (m_phoneLock)
                    {
                        // The default flag has to be read before removal so it can be handed on.
                        // For example, removing default A from [A, B, C] makes B the default
                        // through its SetAsDefaultCommand. If the list becomes empty, no new
                        // default is chosen.
                        bool oldWasDefault = phone.State == ElemState.Default;
                        PhoneNumbers.Remove(phone);
                        if (oldWasDefault && PhoneNumbers.Count > 0)
                        {
                            PhoneNumbers[0].SetAsDefaultCommand.Execute(null);
                        }
                    }
                    AddPhoneCommand.RaiseCanExecuteChanged();
                });
            }
        }
        
        #region AddEmail

        private RelayCommand m_AddEmailCommand;

        public RelayCommand AddEmailCommand
        {
            get
            {
                return m_AddEmailCommand
                       ?? (m_AddEmailCommand = new RelayCommand(
                                                    () =>
                                                    {
                                                        // Builds an element from the factory and copies the
                                                        // typed address into it. Clearing NewEmail empties
                                                        // the input and re-evaluates CanExecute, and the
                                                        // creation itself is then posted through AddEmail.
                                                        ProfileElementEmail e = m_EmailFactory.Create();
                                                        e.Address = NewEmail;
                                                        NewEmail = null;
                                                        AddEmail(e);
                                                    },
                                                    () => m_NewEmail.IsValid() && Emails.Count < 5));
            }
        }

        #endregion

        #region AddPhone

        private RelayCommand m_AddPhoneCommand;

        public RelayCommand AddPhoneCommand
        {
            get
            {
                return m_AddPhoneCommand
                       ?? (m_AddPhoneCommand = new RelayCommand(
                                                    () =>
                                                    {
                                                        ProfileElementPhone e = m_phoneFactory.Create();
                                                        // The country code comes from CurrentCountry. Both
                                                        // the local and the normalized number are set to the
                                                        // raw input, exactly as typed.
                                                        e.CountryCode = CurrentCountry.TwoLetterCode;
                                                        e.LocalPhoneNumber = NewPhone;
                                                        e.NormalizedPhoneNumber = NewPhone;
                                                        NewPhone = null;
                                                        AddPhone(e);
                                                    },
                                                    () => !String.IsNullOrWhiteSpace(m_NewPhone) && PhoneNumbers.Count < 5));
            }
        }

        #endregion

        #region SetAsDefault

        /// <summary>
        /// Under the lock, every email currently marked Default is demoted to Validated; then the
        /// server is asked to make the given one default. The chosen element's own State is not set
        /// in this method, and the server call runs outside the lock.
        /// </summary>
        internal void SetEmailAsDefault(ProfileElementEmail email)
        {
            lock (m_mailsLock)
            {
                var oldDefault = Emails.Where(mail => mail.State == ElemState.Default).ToArray();
                foreach (var mail in oldDefault)
                {
                    mail.State = ElemState.Validated;
                }
            }
            email.SetAsDefaultOnServer();
        }

        /// <summary>
        /// Same sequence as SetEmailAsDefault, applied to the phone list under m_phoneLock.
        /// </summary>
        internal void SetPhoneAsDefault(ProfileElementPhone phone)
        {
            lock (m_phoneLock)
            {
                var oldDefault = PhoneNumbers.Where(p => p.State == ElemState.Default).ToArray();
                foreach(var p in oldDefault)
                {
                    p.State = ElemState.Validated;
                }
            }
            phone.SetAsDefaultOnServer();
        }

        #endregion

        #region CurrentCountry

        public const string CurrentCountryPropertyName = "CurrentCountry";
        /// <summary>
        /// Starts as the system country. In this class it is read only by AddPhoneCommand, for the
        /// new number's country code.
        /// </summary>
        private Country m_CurrentCountry = CountryCodes.SystemCountry;
        
        public Country CurrentCountry
        {
            get
            {
                return m_CurrentCountry;
            } 
            set
            {
                if (m_CurrentCountry == value)
                {
                    return;
                }

                m_CurrentCountry = value;
                RaisePropertyChanged(CurrentCountryPropertyName);
            }
        }

        #endregion

        #region NewEmail

        public const string NewEmailPropertyName = "NewEmail";
        private string m_NewEmail = null;

        public string NewEmail
        {
            get
            {
                return m_NewEmail;
            }
            set
            {
                if(m_NewEmail == value)
                {
                    return;
                }

                m_NewEmail = value;
                // The command's CanExecute predicate reads m_NewEmail, so the field must be
                // assigned before this refresh.
                AddEmailCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(NewEmailPropertyName);
            }
        }

        #endregion

        #region NewPhone

        public const string NewPhonePropertyName = "NewPhone";
        private string m_NewPhone = null;

        public string NewPhone
        {
            get
            {
                return m_NewPhone;
            }
            set
            {
                if(m_NewPhone == value)
                {
                    return;
                }

                m_NewPhone = value;
                // The command's CanExecute predicate reads m_NewPhone, so the field must be
                // assigned before this refresh.
                AddPhoneCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(NewPhonePropertyName);
            }
        }

        #endregion

        #endregion

        #endregion

        private ImageLoader m_ImageLoader;
        private IProfileService m_ProfileService;
        // Factories
        private IProfileElementPhoneFactory m_phoneFactory;
        private IProfileElementEmailFactory m_EmailFactory;

        /// <summary>
        /// Null until the LoadProfile callback or a profile notification sets it. While it is null,
        /// SaveProfile, UpdateProfile and avatar notifications do nothing.
        /// </summary>
        private IUserProfile m_Profile;
        /// <summary>
        /// Created through ContactManager on the first UpdateProfile, then refreshed with
        /// SetProfile on later updates, so the same contact object is reused.
        /// </summary>
        private UIBaseContact m_Me;
        /// <summary>
        /// Set once the profile has been applied or loading has failed. Nothing here resets it, so
        /// later waits return at once.
        /// </summary>
        private ManualResetEvent m_ProfileLoaded = new ManualResetEvent(false);

        public IBaseProfile Profile
        {
            get 
            {
                return m_Profile;
            }
        }

        /// <summary>
        /// NickName holds the placeholder "Me" until a profile is applied. The load is requested
        /// before the notification handlers and core command registration are attached.
        /// </summary>
        public ProfileViewModel(IProfileService profile,
            IProfileElementPhoneFactory phoneFactory,
            IProfileElementEmailFactory emailFactory,
            ImageLoader imageLoader)
        {
            m_ProfileService = profile;
            m_phoneFactory = phoneFactory;
            m_EmailFactory = emailFactory;
            m_ImageLoader = imageLoader;
            NickName = "Me";

            LoadProfile();
            m_ProfileService.OnPresenceUpdated += m_profile_OnPresenceUpdated;
            m_ProfileService.OnAvatarUpdated += m_ProfileService_OnAvatarUpdated;
            m_ProfileService.OnProfileUpdated += m_ProfileService_OnProfileUpdated;
            CoreCommandMessage.Register(this, CoreCommandProcess);
        }

        /// <summary>
        /// Detaches every handler and registration that the constructor attached. Building a new
        /// delegate on the last line removes the same handler as the method-group form would.
        /// </summary>
        protected override void RemoveEvent()
        {
            CoreCommandMessage.UnRegister(this);
            m_ProfileService.OnPresenceUpdated -= m_profile_OnPresenceUpdated;
            m_ProfileService.OnAvatarUpdated -= m_ProfileService_OnAvatarUpdated;
            m_ProfileService.OnProfileUpdated -= new EventHandler<NotificationEventArgs<UserProfileNotification>>(m_ProfileService_OnProfileUpdated);
        }

        /// <summary>
        /// Blocks the caller until UpdateProfile runs with a profile or the LoadProfile callback
        /// fails. With no session, LoadProfile starts nothing, so only a later profile notification
        /// can release this wait.
        /// </summary>
        public void WaitForProfileLoaded()
        {
            m_ProfileLoaded.WaitOne();
        }

        /// <summary>
        /// StateOnline sends the current Presence again and StateAway sends its ToAway form.
        /// Neither changes the bound property, and all other commands are ignored.
        /// </summary>
        private void CoreCommandProcess(CoreCommandMessage msg)
        {
            switch(msg.Command)
            {
                case CoreCommand.StateOnline:
                    ChangePresence(Presence);
                    break;
                case CoreCommand.StateAway:
                    ChangePresence(Presence.ToAway());
                    break;
            }
        }

        private void m_profile_OnPresenceUpdated(object sender, NotificationEventArgs<PresenceNotification> e)
        {
            // Apply changes
            m_Presence = e.Notification.Presence.ToInternal();
            RaisePropertyChanged(PresencePropertyName);
        }

        private void m_ProfileService_OnProfileUpdated(object sender, NotificationEventArgs<UserProfileNotification> e)
        {
            // Replaces the profile object with the notified one and reapplies all of its fields,
            // including rebuilding both collections.
            m_Profile = e.Notification.Profile;
            UpdateProfile();
        }

        private void m_ProfileService_OnAvatarUpdated(object sender, NotificationEventArgs<GuidNotification> e)
        {
            // Ignored until a profile exists. Otherwise the new photo id is stored and the image
            // is reloaded through the image loader.
            if (m_Profile == null)
            {
                return;
            }
            m_Profile.PhotoId = e.Notification.Guid;
            LoadAvatar();
        }

        /// <summary>
        /// Copies the bindable fields into the domain profile and commits them. If the commit
        /// fails, the profile is reloaded, so the UI returns to the server's values.
        /// </summary>
        public override void SaveProfile()
        {
            if (m_Profile != null)
            {
                m_Profile.Firstname = FirstName;
                m_Profile.Lastname = LastName;
                m_Profile.Nickname = NickName;
                m_Profile.Status = StatusMessage;
                m_Profile.City = City;
                m_Profile.Company = Company;
                m_Profile.Country = Country;
                m_Profile.JobTitle = JobTitle;
                m_Profile.CommitUpdate(e => {
                    if (!e.Success)
                    {
                        LoadProfile();
                    }
                });
            }
        }

        /// <summary>
        /// Builds new element lists on the current thread, then posts in-place Clear-and-Add
        /// refills to the UI thread, so the same collection instances stay bound. The wait handle
        /// is set right after posting, so a waiter may resume before the collections have been
        /// refilled.
        /// </summary>
        public void UpdateProfile()
        {
            if (m_Profile != null)
            {
                if(m_Me == null)
                {
                    m_Me = ViewModelLocator.Instance.ContactManager.GetOrCreateContact(m_Profile);
                }
                else
                {
                    m_Me.SetProfile(m_Profile);
                }

                FirstName = m_Profile.Firstname;
                LastName = m_Profile.Lastname;
                NickName = m_Profile.Nickname;
                // Bypasses the StatusMessage setter so that applying a loaded profile does not
                // trigger SaveProfile; the notification is raised by hand instead.
                m_StatusMessage = m_Profile.Status;
                RaisePropertyChanged(StatusMessagePropertyName);

                City = m_Profile.City;
                Company = m_Profile.Company;
                Country = m_Profile.Country;
                JobTitle = m_Profile.JobTitle;

                List<ProfileElementEmail> emails = new List<ProfileElementEmail>();
                foreach (var mail in m_Profile.Emails)
                {
                    ProfileElementEmail email = m_EmailFactory.Create();
                    email.Address = mail.Address;
                    // Precedence is Default, then Validated, then Validating. An address that is
                    // both default and unvalidated shows as Default.
                    if (mail.IsDefault)
                    {
                        email.State = ElemState.Default;
                    }
                    else if (mail.Validated)
                    {
                        email.State = ElemState.Validated;
                    }
                    else
                    {
                        email.State = ElemState.Validating;
                    }
                    emails.Add(email);
                }
                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                    lock (m_mailsLock)
                    {
                        Emails.Clear();
                        foreach (var email in emails)
                        {
                            Emails.Add(email);
                        }
                    }
                    AddEmailCommand.RaiseCanExecuteChanged();
                });

                List<ProfileElementPhone> phones = new List<ProfileElementPhone>();
                foreach (var phone in m_Profile.PhoneNumbers)
                {
                    ProfileElementPhone elemPhone = m_phoneFactory.Create();
                    elemPhone.NormalizedPhoneNumber = phone.NormalizedPhoneNumber;
                    elemPhone.LocalPhoneNumber = phone.LocalPhoneNumber;
                    // Precedence is Default, then Validated, then NotValidable, then Validating.
                    // For example, a number that is neither default nor validated and has
                    // IsValidable false becomes NotValidable.
                    if (phone.IsDefault)
                    {
                        elemPhone.State = ElemState.Default;
                    }
                    else if (phone.Validated)
                    {
                        elemPhone.State = ElemState.Validated;
                    }
                    else if (!phone.IsValidable)
                    {
                        elemPhone.State = ElemState.NotValidable;
                    }
                    else
                    {
                        elemPhone.State = ElemState.Validating;
                    }
                    phones.Add(elemPhone);
                }
                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                    lock (m_phoneLock)
                    {
                        PhoneNumbers.Clear();
                        foreach (var phone in phones)
                        {
                            PhoneNumbers.Add(phone);
                        }
                    }
                    AddPhoneCommand.RaiseCanExecuteChanged();
                });

                m_ProfileLoaded.Set();
            }
        }

        private void LoadAvatar()
        {
            m_ImageLoader.LoadAvatar(this, false);
        }
        
        /// <summary>
        /// Does nothing without a session. Otherwise the callback stores the profile, applies it,
        /// and loads the avatar. On any failure the wait handle is still set so that
        /// WaitForProfileLoaded does not block forever, and the error is logged.
        /// </summary>
        public void LoadProfile()
        {
            if(ViewModelLocator.DalsavikSession == null)
            {
                return;
            }
            m_ProfileService.LoadProfile(
                                     result =>
                                     {
                                         try
                                         {
                                             m_Profile = result.Result.Profile;
                                             UpdateProfile();
                                             LoadAvatar();
                                         }
                                         catch (IMException ex)
                                         {
                                             m_ProfileLoaded.Set();
                                             _log.Info("LoadProfile failed", ex);
                                         }
                                         catch (Exception ex)
                                         {
                                             m_ProfileLoaded.Set();
                                             _log.Error("LoadProfile failed", ex);
                                         }
                                     });
        }

        /// <summary>
        /// Shared logger. IMException failures are logged at Info level and unexpected exceptions
        /// at Error level.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (ProfileViewModel));

        /// <summary>
        /// Write-only property that forwards an image location straight into Avatar.
        /// </summary>
        public Uri ImagePath
        {
            set
            {
                Avatar = value;
            }
        }
    }
}
