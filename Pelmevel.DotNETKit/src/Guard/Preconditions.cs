namespace Pelmevel.DotNETKit.Guard
{
    using System;

    /// <summary>
    /// Checks of state and arguments that throw when the condition fails.
    /// </summary>
    public static class Preconditions
    {
        /// <summary>
        /// Throws InvalidOperationException with the message unless the state holds.
        /// </summary>
        public static void CheckState(bool expression, string message)
        {
            if (!expression)
            {
                throw new InvalidOperationException(message);
            }
        }

        /// <summary>
        /// Throws ArgumentException with the message unless the argument is valid.
        /// </summary>
        public static void CheckArgument(bool expression, string message)
        {
            if (!expression)
            {
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException when the reference is null, else returns it.
        /// </summary>
        public static T CheckNotNull<T>(T reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException();
            }

            return reference;
        }
    }
}
