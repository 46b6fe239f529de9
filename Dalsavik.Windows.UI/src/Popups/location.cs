/*
 * Internal enum location with three lowercase members, implicitly valued 0, 1 and 2.
 */
namespace Dalsavik.Windows.UI.Popups
{
    enum location
    {
        contactlist,
        conference,
        application,
    }
}
