/*
 * Base for conference histories such as the active and ended ones: it adds a Name and requires
 * subclasses to expose their contacts and to replace a user's profile through MergeUser.
 */
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain.Activities
{
    abstract class BaseConferenceHistory : BaseHistory, IConferenceHistory
    {
        public string Name
        {
            get;
            set;
        }

        protected BaseConferenceHistory(IRequestExecutor requestExecutor) : base(requestExecutor) { }
        public abstract IEnumerable<IBaseProfile> Contacts { get; }
        internal abstract void MergeUser(ShortProfile src, ShortProfile target);
    }
}
