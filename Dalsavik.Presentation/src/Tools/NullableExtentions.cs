// ReSharper disable CheckNamespace

namespace Dalsavik.Presentation.Tools
{
    // ReSharper restore CheckNamespace

    public static class NullableExtentions
    {
        /// <summary>
        /// Null counts as neither true nor false, so only a non-null true returns true.
        /// </summary>
        public static bool IsTrue(this bool? value)
        {
            return value.HasValue && value.Value;
        }

        public static bool IsFalse(this bool? value)
        {
            return value.HasValue && !value.Value;
        }

        /// <summary>
        /// This is the complement of IsTrue: null and false both give true.
        /// </summary>
        public static bool IsNullOrFalse(this bool? value)
        {
            return !value.HasValue || !value.Value;
        }
    }
}
