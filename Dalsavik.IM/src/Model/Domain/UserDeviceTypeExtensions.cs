/*
 * Converts device types between the protocol and domain enums, in both directions, for Windows,
 * iPhone, Android, PSTN and Mac.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Domain
{
    internal static class UserDeviceTypeExtensions
    {
        /// <summary>
        /// Five named values map by name. Any other protocol value becomes Windows, so an unknown
        /// device shows as a Windows device.
        /// </summary>
        public static UserDeviceType ToUserDeviceType(this Protobuf.Protocol.DeviceType status)
        {
            switch (status)
            {
                case (Protobuf.Protocol.DeviceType.WINDOWS):
                    return UserDeviceType.Windows;
                case (Protobuf.Protocol.DeviceType.IPHONE):
                    return UserDeviceType.Iphone;
                case (Protobuf.Protocol.DeviceType.ANDROID):
                    return UserDeviceType.Android;
                case (Protobuf.Protocol.DeviceType.PSTN):
                    return UserDeviceType.Pstn;
                case (Protobuf.Protocol.DeviceType.MAC):
                    return UserDeviceType.Mac;
                default:
                    return UserDeviceType.Windows;
            }
        }

        /// <summary>
        /// The reverse mapping has the same Windows fallback. An unknown protocol value therefore
        /// round-trips as WINDOWS, not as itself.
        /// </summary>
        public static Protobuf.Protocol.DeviceType ToDeviceType(this UserDeviceType type)
        {
            switch (type)
            {
                case (UserDeviceType.Windows):
                    return Protobuf.Protocol.DeviceType.WINDOWS;
                case (UserDeviceType.Iphone):
                    return Protobuf.Protocol.DeviceType.IPHONE;
                case (UserDeviceType.Android):
                    return Protobuf.Protocol.DeviceType.ANDROID;
                case (UserDeviceType.Pstn):
                    return Protobuf.Protocol.DeviceType.PSTN;
                case (UserDeviceType.Mac):
                    return Protobuf.Protocol.DeviceType.MAC;
                default:
                    return Protobuf.Protocol.DeviceType.WINDOWS;
            }
        }
    }
}
