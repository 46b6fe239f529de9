using System;
using System.Collections.Generic;
using System.Collections;

namespace Dalsavik.Presentation.Data
{
    [System.Runtime.InteropServices.Guid("5FAB2941-8B60-4919-875E-A5B034EA4474")]
    public class ContactsSort : IComparer
    {
        public int Compare(object x, object y)
        {
            int res = 0;
            var xCasted = x as IContactListItemComparer;
            var yCasted = y as IContactListItemComparer;
            // Items that are not IContactListItemComparer sort after those that are.
            if (xCasted == null && yCasted == null)
            {
                return 0;
            }
            else if (xCasted == null)
            {
                return 1;
            }
            else if (yCasted == null)
            {
                return -1;
            }

            //Check if there is groups
            if (xCasted.Group == null && yCasted.Group == null)
            {
                return 0;
            }
            else if (xCasted.Group == null)
            {
                return 1;
            }
            else if (yCasted.Group == null)
            {
                return -1;
            }

            // The sort is ascending by group, then level, then priority, then label key, and the
            // first difference decides.
            var groupcompare = xCasted.Group.CompareTo(yCasted.Group);
            if (groupcompare != 0)
            {
                return groupcompare;
            }

            //Compare as level
            if (xCasted.Level != yCasted.Level)
            {
                return xCasted.Level.CompareTo(yCasted.Level);
            }

            //Compare as Connected, Invited etc...
            if (xCasted.Priority != yCasted.Priority)
            {
                return xCasted.Priority.CompareTo(yCasted.Priority);
            }

            //Compare as label
            res = xCasted.LabelKey.CompareTo(yCasted.LabelKey);
            return res;
        }
    }
}
