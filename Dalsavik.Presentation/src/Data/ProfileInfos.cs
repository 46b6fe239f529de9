/*
 * Holds the editable fields of a profile for data binding and validates first, last and nick names
 * through a ValidationHandler, exposing the results via IDataErrorInfo. Setting one of the three
 * names stores it, runs its rule and raises PropertyChanged, so WPF re-queries the indexer and
 * shows or clears the message; the other fields only notify. CheckValidations reruns all three
 * rules from a cleared state, and HasErrors reports whether any rule broke. CloneProfileInfos and
 * CopyFromProfileInfos copy backing fields directly, bypassing setters and validation, and then
 * refresh every binding at once. SaveProfile is an empty virtual hook.
 */
#region USINGS
using System;
using System.ComponentModel;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight;
#endregion

namespace Dalsavik.Presentation.Data
{
    public class ProfileInfos : DisposableViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Keeps per-property error messages keyed by property name; HasErrors reads its
        /// BrokenRules and the indexer reads messages from it.
        /// </summary>
        private ValidationHandler m_Validation = new ValidationHandler();

        #region PROPERTYCHANGED NAMES
        public const string FirstNamePropertyName = "FirstName";
        public const string LastNamePropertyName = "LastName";
        public const string NickNamePropertyName = "NickName";
        public const string AvatarPropertyName = "Avatar";
        public const string CityPropertyName = "City";
        public const string CompanyPropertyName = "Company";
        public const string JobTitlePropertyName = "JobTitle";
        public const string CountryPropertyName = "Country";
        #endregion

        private string m_FirstName;
        private string m_LastName;
        private string m_NickName;
        #region DEFAULTAVATAR
        /// <summary>
        /// Pack URI of a default avatar image in a resource assembly; replaced through the Avatar
        /// setter or by copying from another instance.
        /// </summary>
        private Uri m_Avatar = new Uri("pack://application:,,,/Dalsavik.Windows.Resources;component/Images/Icons/Contacts/DefaultAvatar.png", UriKind.RelativeOrAbsolute);
        #endregion
        private string m_City;
        private string m_Company;
        private string m_JobTitle;
        private string m_Country;

        /// <summary>
        /// Rules run only from the name setters and CheckValidations, so a fresh instance reports
        /// no errors until one of those has been called.
        /// </summary>
        internal bool HasErrors
        {
            get
            {
                return m_Validation.BrokenRules.Keys.Count > 0;
            }
        }

        #region INTERFACE IDataErrorInfo IMPLEMENTATION
        /// <summary>
        /// The object-level error is always empty; messages are reported per property through the
        /// indexer.
        /// </summary>
        public string Error { get { return string.Empty; } }
        public string this[string columnName]
        {
            get
            {
                // The lookup is delegated to the ValidationHandler using the bound property name.
                return m_Validation[columnName];
                
            }
        }
        #endregion

        #region VALIDATIONS

        /// <summary>
        /// The rule predicate closes over the field, so it sees the value the setter has just
        /// stored. Notification is raised after validation so the binding re-reads both the value
        /// and the indexer's message in one refresh.
        /// </summary>
        private bool ValidateNickName()
        {
            var ret = m_Validation.ValidateRule(NickNamePropertyName,
                "Nick name must contain 2 chars minimum",
                () => Tools.Rules.IsValidNickName(m_NickName));
            RaisePropertyChanged(NickNamePropertyName);

            return ret;
        }

        /// <summary>
        /// Same pattern as the nick name rule, using the name rule from Tools.Rules.
        /// </summary>
        private bool ValidateLastName()
        {
            var ret = m_Validation.ValidateRule(LastNamePropertyName,
                "Last name must contain 2 chars minimum",
                () => Tools.Rules.IsValidName(m_LastName));
            RaisePropertyChanged(LastNamePropertyName);

            return ret;
        }

        /// <summary>
        /// Same pattern as the last name rule, applied to the first name field.
        /// </summary>
        private bool ValidateFirstName()
        {
            var ret = m_Validation.ValidateRule(FirstNamePropertyName,
                "First name must contain 2 chars minimum",
                () => Tools.Rules.IsValidName(m_FirstName));
            RaisePropertyChanged(FirstNamePropertyName);

            return ret;
        }

        public void CheckValidations()
        {
            // Starting from an empty set means HasErrors afterwards reflects only the results of
            // this pass over the three rules.
            m_Validation.BrokenRules.Clear();
            ValidateNickName();
            ValidateLastName();
            ValidateFirstName();
        }
        #endregion

        /// <summary>
        /// The new instance begins with the default avatar, which the copy then overwrites with
        /// this instance's avatar.
        /// </summary>
        public ProfileInfos CloneProfileInfos()
        {
            var l_Ret = new ProfileInfos();
            l_Ret.CopyFromProfileInfos(this);

            return l_Ret;
        }

        /// <summary>
        /// Copies all eight backing fields without running the name rules, so this instance's
        /// broken-rule set is left as it was.
        /// </summary>
        public void CopyFromProfileInfos(ProfileInfos src)
        {
            m_Avatar = src.m_Avatar;
            m_City = src.m_City;
            m_Company = src.m_Company;
            m_Country = src.m_Country;
            m_FirstName = src.m_FirstName;
            m_JobTitle = src.m_JobTitle;
            m_LastName = src.m_LastName;
            m_NickName = src.m_NickName;

            // A null property name tells WPF bindings that every property changed, refreshing all
            // copied fields in one event.
            RaisePropertyChanged(null);
        }

        /// <summary>
        /// Empty here; derived types override it to persist the profile.
        /// </summary>
        public virtual void SaveProfile() { }

        #region PROPERTIES
        public string FirstName
        {
            get
            {
                return m_FirstName;
            }

            set
            {
                // An unchanged value returns before the rule runs, so retyping the same name does
                // not re-validate.
                if (m_FirstName == value)
                {
                    return;
                }

                m_FirstName = value;

                // The setter raises no notification itself; ValidateFirstName raises it after the
                // rule runs.
                ValidateFirstName();
            }
        }

        public string LastName
        {
            get
            {
                return m_LastName;
            }

            set
            {
                if (m_LastName == value)
                {
                    return;
                }

                m_LastName = value;
                // Validation also raises the LastName notification.
                ValidateLastName ();
            }
        }

        public string NickName
        {
            get
            {
                return m_NickName;
            }

            set
            {
                if (m_NickName == value)
                {
                    return;
                }

                m_NickName = value;
                // Validation also raises the NickName notification.
                ValidateNickName ();
            }
        }
        
        public Uri Avatar
        {
            get
            {
                return m_Avatar;
            }

            set
            {
                if (m_Avatar == value)
                {
                    return;
                }

                m_Avatar = value;
                RaisePropertyChanged(AvatarPropertyName);
            }
        }

        public string City
        {
            get
            {
                return m_City;
            }

            set
            {
                if (m_City == value)
                {
                    return;
                }

                m_City = value;
                RaisePropertyChanged(CityPropertyName);
            }
        }

        public string Company
        {
            get
            {
                return m_Company;
            }

            set
            {
                if (m_Company == value)
                {
                    return;
                }

                m_Company = value;
                RaisePropertyChanged(CompanyPropertyName);
            }
        }

        public string JobTitle
        {
            get
            {
                return m_JobTitle;
            }

            set
            {
                if (m_JobTitle == value)
                {
                    return;
                }

                m_JobTitle = value;
                RaisePropertyChanged(JobTitlePropertyName);
            }
        }
        

        public string Country
        {
            get
            {
                return m_Country;
            }

            set
            {
                if (m_Country == value)
                {
                    return;
                }

                m_Country = value;
                RaisePropertyChanged(CountryPropertyName);
            }
        }

        #endregion
    }
}
