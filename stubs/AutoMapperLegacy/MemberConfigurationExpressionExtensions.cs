// Stands in for the AutoMapper 3.x/4.x member options UseValue and ResolveUsing, both MapFrom in AutoMapper 8.
using System;

namespace AutoMapper
{
    public static class MemberConfigurationExpressionExtensions
    {
        public static void UseValue<TSource, TDestination, TMember>(this IMemberConfigurationExpression<TSource, TDestination, TMember> options, TMember value)
        {
            options.MapFrom(src => value);
        }

        public static void ResolveUsing<TSource, TDestination, TMember, TResult>(this IMemberConfigurationExpression<TSource, TDestination, TMember> options, Func<TSource, TResult> resolver)
        {
            options.MapFrom((src, dest) => resolver(src));
        }
    }
}
