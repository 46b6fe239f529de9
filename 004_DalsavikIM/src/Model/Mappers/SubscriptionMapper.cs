using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Subscriptions;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Mappers
{
    internal class SubscriptionMapper : Profile
    {
        protected override void Configure()
        {
            // Only Sender is mapped explicitly, into InternalFrom; other members rely on
            // AutoMapper name matching.
            CreateMap<ContactSubscriptionReceivedPushUp, Subscription>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.InternalFrom, d => d.MapFrom(src => src.Sender))
                ;
        }
    }
}
