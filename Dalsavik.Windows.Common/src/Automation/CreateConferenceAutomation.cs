/*
 * Creates a conference with the users found for a list of e-mail addresses. The list is copied at
 * construction, so later changes to the caller's list have no effect. Execute resolves the
 * addresses through UserToCall and hands Terminated to CreateConference to report the outcome. An
 * empty list starts no search, so Terminated is never called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Presentation;
using Dalsavik.Windows.Common.Automation.data;

namespace Dalsavik.Windows.Common.Automation
{
    public class CreateConferenceAutomation : IDalsavikAutomation
    {
        List<string> m_calls;

        public CreateConferenceAutomation(IList<string> calls)
        {
            m_calls = calls.ToList();
        }

        public void Execute()
        {                   
            // The conference is created only when at least one e-mail resolved. With none
            // resolved, Terminated is called with false.
            new UserToCall(m_calls, (List<Guid> res) => {
                if (res.Count > 0)
                {
                    ViewModelLocator.Instance.Conferences.CreateConference("Automated Conf", res, Terminated);   
                }
                else if (Terminated != null)
                {
                    Terminated(false);
                }
            });
        }

        public Action<bool> Terminated { get; set; }
    }
}
