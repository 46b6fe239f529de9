/*
 * Maps protocol badge counters to domain Badge objects, renaming the two fields whose names
 * differ.
 */
namespace Dalsavik.IM.Model.Mappers {
    using Domain;
    using Protobuf.Protocol;

    using AutoMapper;
    using Profile = AutoMapper.Profile;

    class BadgeMapper : Profile
    {
        public BadgeMapper()
        {
            // ConstructUsingServiceLocator makes AutoMapper build each Badge through the
            // configuration's service constructor instead of a parameterless constructor.
            CreateMap<BadgeCounter, Badge>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Type, d => d.MapFrom(src => src.BadgeCounterType))
                .ForMember(m => m.Value, d => d.MapFrom(src => src.Number));
        }
    }
}
