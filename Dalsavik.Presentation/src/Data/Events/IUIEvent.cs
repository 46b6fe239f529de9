/*
 * Defines a dated UI event identified by a Guid, with viewed and deprecated flags, a category and
 * a text filter test.
 */
#region Using Directives

using System;

#endregion

namespace Dalsavik.Presentation.Data.Events
{
    public interface IUIEvent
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
