/*
 * Builds two AutoMapper maps that depend on each other: the response map converts each entry of
 * NodesList with the node map, so both must stay in one configuration. Both create destination
 * objects through the mapper's service locator rather than default constructors.
 */
using AutoMapper;
using Dalsavik.IM.Model.Results;
using Dalsavik.Protobuf.Protocol;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    /// <summary>
    /// AutoMapper profile that turns number lookup nodes from the server protocol into phone nodes
    /// and results.
    /// </summary>
    internal class PstnMapper : Profile
    {
        public PstnMapper()
        {
            // Protocol names differ from the model here: Name comes from NodeValue, Level from
            // NodeLevel, and the formatted and E.164 numbers go to separate members.
            CreateMap<Node, PhoneNode>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.NodeId, d => d.MapFrom(src => src.NodeId))
                .ForMember(m => m.Level, d => d.MapFrom(src => src.NodeLevel))
                .ForMember(m => m.Name, d => d.MapFrom(src => src.NodeValue))
                .ForMember(m => m.IsLeaf, d => d.MapFrom(src => src.IsLeaf))
                .ForMember(m => m.NodeCode, d => d.MapFrom(src => src.NodeCode))
                .ForMember(m => m.NodeType, d => d.MapFrom(src => src.NodeType))
                .ForMember(m => m.DisplayPhoneNumber, d => d.MapFrom(src => src.FormattedPhoneNumber))
                .ForMember(m => m.PhoneNumber, d => d.MapFrom(src => src.E164PhoneNumber));

            // Members other than PhoneType and Phones fall back to AutoMapper name matching.
            CreateMap<PstnPhoneNumberFoundResponse, PstnPhoneNumberResult>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.PhoneType, d => d.MapFrom(src => src.NodeTypeName))
                .ForMember(m => m.Phones, d => d.MapFrom(src => src.NodesList));
        }
    }
}
