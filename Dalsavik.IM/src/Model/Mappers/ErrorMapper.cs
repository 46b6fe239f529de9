/*
 * Registers AutoMapper maps that wrap exceptions and closed-media-connection monitor events into
 * domain error objects, built by the mapper's service locator.
 */
namespace Dalsavik.IM.Model.Mappers
{
	using AutoMapper;
	using Domain.Error;
	using Monitor;

	internal class ErrorMapper : Profile
	{
		public ErrorMapper()
		{
			// Both exception maps store the source exception itself as Error.
			CreateMap<System.Exception, DefaultError>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.Error, d => d.MapFrom(src => src));

			CreateMap<System.Exception, ConnectionLost>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.Error, d => d.MapFrom(src => src));

			CreateMap<MediaConnectionClosedMonitorEvent, MediaConnectionLost>()
				.ConstructUsingServiceLocator()
				.ForMember(m => m.ConferenceId, d => d.MapFrom(src => src.ConferenceId))
				.ForMember(m => m.Error, d => d.MapFrom(src => src.Exception));
		}
	}
}
