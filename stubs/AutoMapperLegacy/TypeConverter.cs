// Stands in for AutoMapper 3.x/4.x TypeConverter<,>: an AutoMapper 8 ITypeConverter that hands the source to ConvertCore.
namespace AutoMapper
{
    public abstract class TypeConverter<TSource, TDestination> : ITypeConverter<TSource, TDestination>
    {
        public TDestination Convert(TSource source, TDestination destination, ResolutionContext context)
        {
            return ConvertCore(source);
        }

        protected abstract TDestination ConvertCore(TSource source);
    }
}
