namespace Dalsavik.Presentation.Tools
{
    using System.Text.RegularExpressions;

    public static class EmailsTool
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.Compiled);

        /// <summary>
        /// True for one address of the form name@domain.tld; false for null.
        /// </summary>
        public static bool IsValid(this string email)
        {
            return email != null && EmailPattern.IsMatch(email);
        }

        /// <summary>
        /// Null when there is nothing to check (null or blank), else whether the address is valid.
        /// </summary>
        public static bool? NullableIsValid(this string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return null;
            }
            return email.IsValid();
        }
    }
}
