/*
 * Shows the referral program's sent and qualified invitation counts with its settings, and opens
 * the referral page on request. The constructor stores the account service, takes the referral
 * settings from DalsavikSettings.Instance and calls the inherited Load. LoadTask asks the service
 * for the program data and copies both counts from the callback's result into properties whose
 * setters are private.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.IM.Model;
using Dalsavik.IM;
using Dalsavik.IM.API;
using System.Threading;
using Dalsavik.Presentation.Configuration;
using System.Diagnostics;
using Dalsavik.IM.Model.Exceptions;
using log4net;

namespace Dalsavik.Presentation.ViewModel
{
    public class ReferralProgramViewModel : Dalsavik.Presentation.ViewModel.LoadableViewModelBase
    {
        public const string SettingsPropertyName = "Settings";
        public const string InvitationsSentPropertyName = "InvitationsSent";
        public const string InvitationQualifiedPropertyName = "InvitationsQualified";

        private static readonly ILog _log = LogManager.GetLogger(typeof(ReferralProgramViewModel));

        private IAccountService m_RegistrationService;

        private ReferralSettings m_settings;

        public ReferralSettings Settings
        {
            get { return m_settings; }
            set
            {
                if (m_settings == value)
                {
                    return;
                }
                m_settings = value;
                RaisePropertyChanged(SettingsPropertyName);
            }
        }

        public ReferralProgramViewModel(IAccountService registrationService)
        {
            m_RegistrationService = registrationService;
            Settings = DalsavikSettings.Instance.Referral;
            Load();
        }


        protected override void LoadTask(CancellationToken token)
        {
            m_RegistrationService.LoadReferralProgram((res =>
            {
                // Reading res.Result can throw. An IMException is logged at Info and any other
                // exception at Error, and neither is rethrown, so any count not yet assigned keeps
                // its previous value.
                try
                {
                    InvitationsQualified = res.Result.QualifiedInvitations;
                    InvitationsSent = res.Result.SentInvitations;
                }
                catch(IMException ex)
                {
                    _log.Info("LoadTask failed" , ex);
                }
                catch(Exception ex)
                {
                    _log.Error("LoadTask failed", ex);
                }
            }));
        }

        private int m_InvitationsSent;
        public int InvitationsSent
        {
            get { return m_InvitationsSent; }
            // Only code in this class can change the counter, and an equal value raises no
            // notification.
            private set
            {
                if (m_InvitationsSent == value)
                {
                    return;
                }
                m_InvitationsSent = value;

                RaisePropertyChanged(InvitationsSentPropertyName);
            }
        }
        private int m_InvitaitonsQualified;
        public int InvitationsQualified
        {
            get { return m_InvitaitonsQualified; }
            private set
            {
                if (m_InvitaitonsQualified == value)
                {
                    return;
                }
                m_InvitaitonsQualified = value;

                RaisePropertyChanged(InvitationQualifiedPropertyName);
            }
        }

        private RelayCommand m_LearnMore;
        public RelayCommand LearnMoreCommand
        {
            get
            {
                // Created on first read and reused afterwards. Each run reads the URL from
                // DalsavikSettings.Instance.Referral at that moment, not from the Settings
                // property, and passes its string form to Process.Start.
                return m_LearnMore ?? (m_LearnMore = new RelayCommand(() =>
                {
                    Process.Start(DalsavikSettings.Instance.Referral.Url.ToString());
                }));
            }
        }

    }
}
