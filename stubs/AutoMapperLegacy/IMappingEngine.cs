// Stands in for AutoMapper 3.x/4.x IMappingEngine: the one member 004 calls, served by an AutoMapper 8 IMapper.
namespace AutoMapper
{
    public interface IMappingEngine
    {
        TDestination Map<TDestination>(object source);
    }
}
