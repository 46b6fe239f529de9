using System;
using Dalsavik.Windows.UI.Wizzards.Controls;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Windows.UI.Wizzards
{
    /// <summary>
    /// represents controler used in the Wizzard control.
    /// </summary>
    public interface IWizzardControler
    {
        /// <summary>
        /// get the Command that performs a Back action on the wizzard.
        /// </summary>
        RelayCommand BackCommand { get; }

        /// <summary>
        /// get the Command that performs a Next action on the wizzard.
        /// </summary>
        RelayCommand NextCommand { get; }

        /// <summary>
        /// get the Command that performs a Skip action on the wizzard.
        /// </summary>
        RelayCommand SkipCommand { get; }

        /// <summary>
        /// get the Command that performs a Accept action on the wizzard wich brings you to the next page.
        /// </summary>
        RelayCommand AcceptCommand { get; }

        /// <summary>
        /// get the Command that performs a Quit action on the wizzard.
        /// </summary>
        RelayCommand QuitCommand { get; }

        /// <summary>
        /// raised when the wizzard is requesting the content to be closed.
        /// </summary>
        event EventHandler Exit;

        /// <summary>
        /// get the owner of this controler.
        /// </summary>
        IPageInfos View { get; }
    }
}
