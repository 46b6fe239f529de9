/*
 * Defines two view-model data holders. MatcheUnknow carries a nickname, an email and a CanInvite
 * flag that starts true and notifies bindings when it changes. Matche pairs a UIBaseContact with
 * an IsNewContact flag. Both types have internal setters, so only code in the same assembly fills
 * them in.
 */
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.IM.API;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.Events;
using Dalsavik.IM.Model.Domain;
using GalaSoft.MvvmLight.Threading;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Results;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.Presentation.ViewModel
{
    public class MatcheUnknow : ObservableObject
    {
        /// <summary>
        /// The <see cref="CanInvite" /> property's name.
        /// </summary>
        public const string CanInvitePropertyName = "CanInvite";

        public bool CanInvite
        {
            get
            {
                return m_CanInvite;
            }

            set
            {
                // Returning early on an unchanged value means no PropertyChanged event is raised
                // for redundant assignments.
                if (m_CanInvite == value)
                {
                    return;
                }

                m_CanInvite = value;
                RaisePropertyChanged(CanInvitePropertyName);
            }
        }

        public string NickName { get; internal set; }
        public string Email { get; internal set; }

        /// <summary>
        /// The flag starts true, so a new instance can be invited until something clears it.
        /// </summary>
        private bool m_CanInvite = true;

    }

    public class Matche
    {
        public UIBaseContact Contact { get; internal set; }
        public bool IsNewContact { get; internal set; }
    }
}
