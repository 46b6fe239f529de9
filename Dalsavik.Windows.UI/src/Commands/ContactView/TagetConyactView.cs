/*
 * Internal enum TagetConyactView with three members, implicitly valued 0 through 2.
 */
namespace Dalsavik.Windows.UI.Commands.ContactView
{
    enum TagetConyactView
    {
        Contacts,
        Activity,
        History
    }
}
