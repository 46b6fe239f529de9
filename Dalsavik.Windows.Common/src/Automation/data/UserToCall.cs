/*
 * Resolves e-mail addresses to user ids by starting one search per address and counting the
 * answers under a lock. When the count reaches the list length, done receives the ids. Answers
 * equal to Guid.Empty are left out, so the result can be shorter than the input, and its order is
 * the order of the answers.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.Common.Automation.data
{
    /// <summary>
    /// Resolves the given e-mails to user ids and reports them once every search has answered.
    /// </summary>
    internal class UserToCall
    {
        /// <summary>
        /// All work starts here. For example, with three addresses, one of which is answered with
        /// Guid.Empty, done runs on the third answer with two ids. An empty list never calls done.
        /// </summary>
        public UserToCall(List<string> tocall, Action<List<Guid>> done)
        {
            object _lock = new object();
            List<Guid> ids = new List<Guid>();
            int proceed = 0;

            FindUserByMail finder = ViewModelLocator.Instance.ContactManager.GetFinder();
            foreach (string mail in tocall)
            {
                finder.Search(mail, (Guid res) => {
                    lock (_lock)
                    {
                        if (res != Guid.Empty)
                            ids.Add(res);
                        proceed++;
                        if (proceed == tocall.Count && done != null)
                            done(ids);
                    }
                });
            }
        }
    }
}
