/*
 * Registers an AutoMapper map from protocol events to domain events, built via the service
 * locator.
 */
namespace Dalsavik.IM.Model.Mappers
{
	using AutoMapper;
	using Dalsavik.Protobuf.Protocol;
	using Profile = AutoMapper.Profile;

	internal class EventMapper : Profile
	{
		public EventMapper()
		{
			// Timestamp, IsRead and ParamsList map to differently named domain members; Id and
			// Type keep their names.
			CreateMap<Event, Domain.Events.Event>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.TimeStamp, d => d.MapFrom(src => src.Timestamp))
				.ForMember(m => m.Id, d => d.MapFrom(src => src.Id))
				.ForMember(m => m.Type, d => d.MapFrom(src => src.Type))
				.ForMember(m => m.Readed, d => d.MapFrom(src => src.IsRead))
				.ForMember(m => m.Params, d => d.MapFrom(src => src.ParamsList));
		}
	}
}
