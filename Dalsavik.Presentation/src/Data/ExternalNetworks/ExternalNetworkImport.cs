using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Tools;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using log4net;

namespace Dalsavik.Presentation.Data.ExternalNetworks
{
    /// <summary>
    /// Source a contact import comes from; Dalsavik is the client's own network.
    /// </summary>
    public enum ExternalNetwork
    {
        Dalsavik,
        AdressBook,
        Facebook,
        Google,
        LinkedIn,
        Twitter,
        Yahoo
    }

    /// <summary>
    /// Whether an import brings a social network or an address book.
    /// </summary>
    public enum ExternalNetworkTypeImport
    {
        Social,
        Contact
    }
}
