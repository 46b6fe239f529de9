namespace Pelmevel.DotNETKit.Reflection
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Extension methods for Types.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Determine if the type is implementation.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <returns>True if the type is not a generic, not an interface, and not a abstract.</returns>
        public static bool IsImplementation(this Type type)
        {
            // Closed generic types such as List<int> qualify. Static classes are abstract, so they
            // don't.
            return !type.IsAbstract &&
                !type.IsGenericTypeDefinition &&
                !type.IsInterface;
        }

        /// <summary>
        /// Determine if Type is (or implements) a generic type.
        /// </summary>
        /// <param name="type">Base Type.</param>
        /// <param name="genericType">Generic type.</param>
        /// <returns></returns>
        public static bool IsAssignableToGenericType(this Type type, Type genericType)
        {
            // Open definitions of every generic interface, inherited ones included, so genericType
            // should be open, for example IEnumerable<>.
            IEnumerable<Type> interfaces = from it in type.GetInterfaces() where it.IsGenericType select it.GetGenericTypeDefinition();

            Type interfaceType = interfaces.FirstOrDefault(it => it == genericType);

            if (interfaceType != null)
                return true;

            // Matches when the type is itself a construction of genericType, for example List<int>
            // against List<>.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
                return true;

            Type baseType = type.BaseType;
            // Recursion ends at object or an interface, whose base type is null.
            if (baseType == null)
                return false;

            // Walks base classes to find generic base types that the interface check can't see.
            return IsAssignableToGenericType(baseType, genericType);
        }
    }
}
