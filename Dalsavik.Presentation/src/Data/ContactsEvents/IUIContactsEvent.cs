/*
 * Contract for a contact event in a UI list: identity, date, sort key, read and active flags,
 * category, and a text filter test.
 */
using System;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
    public interface IUIContactsEvent
    {
        Guid Id { get; }
        DateTime Date { get; }
        bool Deprecated { get; }
        string SortString { get; }
        bool IsActive { get; }
        bool Viewed { get; set; }
        bool IsFilterAccepted(string filter);
        CustomGroup Category { get; }
    }
}
