/*
 * Builds the two shared groups, received and sent invitations, once in the static constructor so
 * every caller gets the same instances.
 */
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Data.Events
{
    public class EventCategory
    {
        public static CustomGroup Recived { get; private set; }
        /// <summary>
        /// UIRequestedExternalEvent returns this group as its Category.
        /// </summary>
        public static CustomGroup Sent { get; private set; }

        static EventCategory()
        {
            Recived = new CustomGroup(0, "Invitations received", VisualLevel.Normal);
            Sent = new CustomGroup(1, "Invitations sent", VisualLevel.Normal);
        }
    }
}
