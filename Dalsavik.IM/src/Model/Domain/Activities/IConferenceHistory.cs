/*
 * History entry of a conference, adding its name and contacts.
 */
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IConferenceHistory : IHistory
    {
        string Name { get; }
        IEnumerable<IBaseProfile> Contacts { get; }
    }
}
