using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// Button of the page footers (ActivitiesPage, InvitationsPage); its content carries the image.
    /// </summary>
    public class ImageButton : Button
    {
    }
}
