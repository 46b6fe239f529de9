// ReSharper disable CheckNamespace

namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

// ReSharper restore CheckNamespace

    /// <summary>
    /// Extends the <seealso cref="System.Enum"/> class to provide diferent utility functionalities
    /// </summary>
    public static class EnumsTools
    {
        /// <summary>
        /// Converts a string representation of an enum member into an enum member
        /// </summary>
        /// <typeparam name="T">Type of the enum to convert the string into</typeparam>
        /// <param name="value">The string to convert to an enum member</param>
        /// <returns>A <see cref="T"/> enum member if the parsing succeed</returns>
        public static T ToEnum<T>(this string value)
        {
            // Matching ignores case. An unknown name, or a T that is not an enum, makes Enum.Parse
            // throw.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Return a list of an enum type containing all of its members
        /// </summary>
        /// <typeparam name="T">Type of an enum to get the members from</typeparam>
        /// <returns>A list of <see cref="T"/> enum members</returns>
        public static List<T> ToList<T>()
        {
            // T must be an enum type, or GetValues throws.
            return Enum.GetValues(typeof(T)).OfType<T>().ToList();
        }

        /// <summary>
        /// Return a list of an enum type containing all of its members
        /// </summary>
        /// <typeparam name="T">Type of an enum to get the members from</typeparam>
        /// <returns>A list of <see cref="T"/> enum members</returns>
        public static List<Enum> ToEnumList<T>()
        {
            // Same members as ToList, boxed as Enum so DisplayString can be used without knowing
            // T.
            return Enum.GetValues(typeof(T)).OfType<Enum>().ToList();
        }

        /// <summary>
        /// Check if an enum member is assiociated to a display string Description attribute 
        /// and return it if found, if not found, return the value string normally
        /// </summary>
        /// <param name="value">The enum member value to seek the displayed string for</param>
        public static string DisplayString(this Enum value)
        {
            // A value with no single named member, such as combined flags, has no matching field,
            // so GetField returns null.
            var fieldInfo = value.GetType().GetField(value.ToString());
            var attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // The Description text is used only when there is exactly one such attribute.
            // Otherwise the member name is returned.
            if (attribs.Length == 1)
            {
                return attribs[0].Description;
            }

            return value.ToString();
        }
    }
}
