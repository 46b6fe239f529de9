/*
 * Registers AutoMapper conversions from the protobuf group messages to the domain Group, creating
 * each target through the mapper's service constructor.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Group=Dalsavik.Protobuf.Protocol.Group;
using GroupAddedResponse = Dalsavik.Protobuf.Protocol.GroupAddedResponse;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
	internal class GroupMapper : Profile
	{
		public GroupMapper() {

			// Group
			CreateMap<Group, Domain.Group>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.Id, d => d.MapFrom(src => src.GroupId))
				.ForMember(m => m.Name, d => d.MapFrom(src => src.GroupName));

			// Only the identifier is renamed here; any other Group members are filled by
			// AutoMapper's same-name matching.
			CreateMap<GroupAddedResponse, Domain.Group>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.Id, d => d.MapFrom(src => src.GroupId));
		}
	}
}
