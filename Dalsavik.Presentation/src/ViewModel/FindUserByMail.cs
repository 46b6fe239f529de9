/*
 * Looks up a user id by email through IContactService and passes it to a callback. The address is
 * lowercased and checked with NullableIsValid, and only a valid address leads to SearchByMail. The
 * callback receives Guid.Empty when the search reports failure or throws. IMException is logged at
 * Info level and other exceptions at Error level.
 */
using Dalsavik.IM.API;
using Dalsavik.Presentation.Tools;
using log4net;
using System;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.IM.Model.Notifications;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Data;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;
namespace Dalsavik.Presentation.ViewModel
{
    public class FindUserByMail
    {
        public enum IntivationResult
        {
            None = 0,
            EmailSent = 1,
            InvitationSent = 2,
            InContactList = 3,
            Error = 4,
        }
        private static ILog _log = LogManager.GetLogger(typeof(FindUserByMail));

        private IContactService m_contactService;


        public FindUserByMail(IContactService contactService)
        {
            m_contactService = contactService;
        }

        /// <summary>
        /// An invalid address never calls process. When process is null, the search still runs but
        /// its result is discarded.
        /// </summary>
        public void Search(string mail, Action<Guid> process)
        {
            // A null mail throws from ToLower before the try block is entered.
            var lowermail = mail.ToLower();
            try
            {
                if (lowermail.NullableIsValid() == true)
                {
                    m_contactService.SearchByMail(lowermail, (r) =>
                    {
                        // Stays Guid.Empty unless r.Success is true and reading the user succeeds.
                        // For example, a failed search calls process with Guid.Empty.
                        Guid userId = Guid.Empty;
                        try
                        {
                            if (r.Success)
                                userId = r.Result.User.UserId;
                        }
                        catch (IMException ex)
                        {
                            _log.Info("Search failed", ex);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("Search failed", ex);
                        }
                        if (process != null)
                            process(userId);
                    });
                }
            }
            catch (IMException ex)
            {
                _log.Info("Search failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("Search failed", ex);
            }
        }
    }
}
