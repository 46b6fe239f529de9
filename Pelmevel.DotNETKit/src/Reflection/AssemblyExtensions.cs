namespace Pelmevel.DotNETKit.Reflection
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Extension methods for Assembly.
    /// </summary>
    public static class AssemblyExtensions
    {
        /// <summary>
        /// Find all types that implements TType.
        /// </summary>
        /// <typeparam name="TType">Type.</typeparam>
        /// <param name="assembly">Assembly.</param>
        /// <returns>All types that implements TType.</returns>
        public static Type[] GetTypes<TType>(this Assembly assembly)
        {
            // The closed type as given is passed on; an open generic TType can't be written here.
            return assembly.GetTypes(typeof (TType));
        }

        /// <summary>
        /// Find all types that implements Type.
        /// </summary>        
        /// <param name="assembly">Assembly.</param>
        /// <param name="expectedType">Expected type.</param>
        /// <returns>All types that implements Type.</returns>
        public static Type[] GetTypes(this Assembly assembly, Type expectedType)
        {
            // Only public types visible outside the assembly are scanned. expectedType itself is
            // included if it is concrete. Abstract types, interfaces and open generic definitions
            // are excluded.
            return assembly.GetExportedTypes().Where(x => expectedType.IsAssignableFrom(x) && x.IsImplementation()).ToArray();
        }

        /// <summary>
        /// Find all types that marked with the TAttrType attribute.
        /// </summary>
        /// <typeparam name="TAttrType">Attribute Type.</typeparam>
        /// <param name="assembly">Assembly.</param>
        /// <returns>All types.</returns>
        public static Type[] GetTypesWithAttribute<TAttrType>(this Assembly assembly) where TAttrType : Attribute
        {
            // Unlike GetTypes, abstract types and interfaces are returned too. Attributes
            // inherited from base classes count.
            return assembly.GetExportedTypes().Where(x => x.HasAttributes<TAttrType>()).ToArray();
        }

    }
}
