using System;
using Dalsavik.Presentation.Data.ExternalNetworks;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// Arguments de l'importation d'un réseau externe
  /// </summary>
  public class ExternalNetworkEventArgs : EventArgs
  {
    /// <summary>
    /// The network whose contacts are to be imported, taken from the command parameter.
    /// </summary>
    public ExternalNetwork Network
    {
      get;
      set;
    }
  }
}
