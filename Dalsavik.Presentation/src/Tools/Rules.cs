namespace Dalsavik.Presentation.Tools
{
    /// <summary>
    /// The rules that profile and account fields must meet before they are sent.
    /// </summary>
    public static class Rules
    {
        public static bool IsValidNickName(string nickName)
        {
            return IsValidName(nickName);
        }

        /// <summary>
        /// Two characters minimum, leading and trailing spaces not counted.
        /// </summary>
        public static bool IsValidName(string name)
        {
            return name != null && name.Trim().Length >= 2;
        }

        /// <summary>
        /// Five characters minimum and no white space.
        /// </summary>
        public static bool IsPasswordComplex(string password)
        {
            if (password == null || password.Length < 5)
            {
                return false;
            }
            foreach (char c in password)
            {
                if (char.IsWhiteSpace(c))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsPassworCheck(string password, string passwordCheck)
        {
            return password == passwordCheck;
        }

        public static bool IsValidEmail(string email)
        {
            return EmailsTool.IsValid(email);
        }
    }
}
