using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Profile;
using Dalsavik.IM.Model.Mappers.ValueResolvers;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Mappers
{
    internal class WhisperMapper : Profile
    {
        protected override void Configure()
        {
            // No members are configured, so every field is filled by matching property names
            // alone.
            CreateMap<WhisperInvitationReceivedPushUp, WhisperInvitation>().ConstructUsingServiceLocator()
                ;
        }
    }
}
