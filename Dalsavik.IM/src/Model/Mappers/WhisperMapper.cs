/*
 * AutoMapper profile that maps a protobuf whisper-invitation push to a WhisperInvitation. The
 * object is built through the service locator, and its members are matched by name.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    internal class WhisperMapper : Profile
    {
        public WhisperMapper()
        {
            CreateMap<WhisperInvitationReceivedPushUp, WhisperInvitation>().ConstructUsingServiceLocator()
                ;
        }
    }
}
