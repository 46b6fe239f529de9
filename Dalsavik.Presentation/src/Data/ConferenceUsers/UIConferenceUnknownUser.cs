/*
 * Adds an "Invite" radial entry for a conference participant built from an IUnknownConferenceUser.
 * The entry is created in the constructor but shown only through UpdateMenu, which LinkTo calls. A
 * successful Invite removes it, and UpdateMenu removes it again once the participant is in the
 * contact list.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using log4net;
using System;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Data.Notifs;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    public class UIConferenceUnknownUser : UIConferenceWhipperUser
    {
        private static ILog _log = LogManager.GetLogger(typeof(UIConferenceWhipperUser));
        private MenuCommand m_MCAddToContatlist = null;

        public UIConferenceUnknownUser(IUnknownConferenceUser confUser, ConferenceViewModel conference)
            :base (confUser, conference)
        {
            m_MCAddToContatlist = new MenuCommand(MenuCommand.MenuId.AddToContactlist, "Invite", AddToContactList, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Add.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Removes the Invite entry only when the base Invite reports success; a failed invite
        /// leaves it visible.
        /// </summary>
        protected override bool Invite()
        {
            if (base.Invite())
            {
                RemoveMenu(m_MCAddToContatlist);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Runs on the UI thread; the entry is added while the participant is not in the contact
        /// list, and removed only if the menu view still holds it.
        /// </summary>
        public override void UpdateMenu()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                if (!IsInContactList)
                {
                    AddMenu(m_MCAddToContatlist);
                }
                else
                {
                    if (this.MenuItems.Contains(m_MCAddToContatlist))
                    {
                        RemoveMenu(m_MCAddToContatlist);
                    }
                }

            });
        }


    }
}
