namespace Pelmevel.DotNETKit.Reflection
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Extensions methods for Attributes.
    /// </summary>
    public static class AttributeExtensions
    {
        /// <summary>
        /// Get All attributes for MemberInfo.
        /// </summary>        
        /// <typeparam name="TAttrType">Type of the attribute.</typeparam>
        /// <param name="item">MemberInfo.</param>
        /// <returns>All TAttrType for MemberInfo.</returns>
        public static TAttrType[] GetAttributes<TAttrType>(this MemberInfo item) where TAttrType : Attribute
        {
            // Passing true also collects attributes inherited from base classes. The cast holds
            // because only TAttrType or derived attributes are returned. Returns an empty array,
            // never null, when none are found.
            return item.GetCustomAttributes(typeof(TAttrType), true).Cast<TAttrType>().ToArray();
        }

        /// <summary>
        /// Get single attribute for MemberInfo.
        /// </summary>        
        /// <typeparam name="TAttrType">Type of the attribute.</typeparam>
        /// <param name="item">MemberInfo.</param>
        /// <returns>First TAttrType for MemberInfo, or null.</returns>
        public static TAttrType GetSingleAttribute<TAttrType>(this MemberInfo item) where TAttrType : Attribute
        {
            // Null when absent. With several matches, the one returned follows reflection order,
            // which carries no declared priority.
            return item.GetAttributes<TAttrType>().FirstOrDefault();
        }

        /// <summary>
        /// Determine if TAttrType is set in MemberInfo.
        /// </summary>        
        /// <typeparam name="TAttrType">Attribute Type.</typeparam>
        /// <param name="item">MemberInfo.</param>
        /// <returns>True if exists.</returns>
        public static bool HasAttributes<TAttrType>(this MemberInfo item) where TAttrType : Attribute
        {
            // True for one or more matches, inherited ones included.
            return item.GetAttributes<TAttrType>().Length > 0;
        }
    }
}
