using Dalsavik.IM.Model;

namespace Dalsavik.IM.Model.Domain
{
  internal static class ExternalNetworkExtentions
  {
    /// <summary>
    /// Protocol to model. Unlisted values fall back to DALSAVIK, so an unknown network is treated
    /// as the native one and is not reported.
    /// </summary>
    public static ExternalNetworkType ToExternalNetworkType(this Dalsavik.Protobuf.Protocol.ExternalNetwork network)
    {
      switch (network)
      {
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.DALSAVIK:
          return ExternalNetworkType.DALSAVIK;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.ADDRESS_BOOK:
          return ExternalNetworkType.ADDRESS_BOOK;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.FACEBOOK:
          return ExternalNetworkType.FACEBOOK;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.GOOGLE:
          return ExternalNetworkType.GOOGLE;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.LINKEDIN:
          return ExternalNetworkType.LINKEDIN;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.TWITTER:
          return ExternalNetworkType.TWITTER;
        case Dalsavik.Protobuf.Protocol.ExternalNetwork.YAHOO:
          return ExternalNetworkType.YAHOO;
        default:
          return ExternalNetworkType.DALSAVIK;
      }
    }

    /// <summary>
    /// Model to protocol, with the same DALSAVIK fallback. Add a new network to both switches, or
    /// it silently becomes DALSAVIK both ways.
    /// </summary>
    public static Dalsavik.Protobuf.Protocol.ExternalNetwork ToExternalNetwork(this ExternalNetworkType network)
    {
      switch (network)
      {
        case ExternalNetworkType.DALSAVIK:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.DALSAVIK;
        case ExternalNetworkType.ADDRESS_BOOK:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.ADDRESS_BOOK;
        case ExternalNetworkType.FACEBOOK:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.FACEBOOK;
        case ExternalNetworkType.GOOGLE:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.GOOGLE;
        case ExternalNetworkType.LINKEDIN:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.LINKEDIN;
        case ExternalNetworkType.TWITTER:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.TWITTER;
        case ExternalNetworkType.YAHOO:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.YAHOO;
        default:
          return Dalsavik.Protobuf.Protocol.ExternalNetwork.DALSAVIK;
      }
    }
  }
}
