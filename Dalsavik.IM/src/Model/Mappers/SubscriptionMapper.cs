/*
 * AutoMapper profile that turns a protobuf contact-subscription push into a Subscription domain
 * object. The object is built through the service locator, and the push's Sender is mapped to
 * InternalFrom.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    internal class SubscriptionMapper : Profile
    {
        public SubscriptionMapper()
        {
            CreateMap<ContactSubscriptionReceivedPushUp, Subscription>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.InternalFrom, d => d.MapFrom(src => src.Sender))
                ;
        }
    }
}
