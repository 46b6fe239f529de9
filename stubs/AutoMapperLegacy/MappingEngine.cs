// Stands in for the AutoMapper 3.x/4.x mapping engine: passes each call to an AutoMapper 8 IMapper.
namespace AutoMapper
{
    public class MappingEngine : IMappingEngine
    {
        private readonly IMapper m_mapper;

        public MappingEngine(IMapper mapper)
        {
            m_mapper = mapper;
        }

        public TDestination Map<TDestination>(object source)
        {
            return m_mapper.Map<TDestination>(source);
        }
    }
}
