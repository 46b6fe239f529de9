/*
 * Where a search result stands relative to the user: still invitable, invitation sent or received,
 * or already in the contact list.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Data
{
    public enum ResultState
    {
        Invite,
        InvitationSent,
        InvitationReceived,
        InContactList, 
    }
}
