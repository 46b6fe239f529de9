/*
 * Exposes the priority, level, group and label key of a contact list item.
 */
namespace Dalsavik.Presentation.Data
{
    interface IContactListItemComparer
    {
        int Priority { get; }
        int Level { get; }
        UsersGroup Group { get; }
        string LabelKey { get; }
    }
}
