namespace Dalsavik.Tools.Sys
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class ComputerID
    {
        /// <summary>
        /// Identifies this computer to the server: a hash of the machine name, the same on every
        /// start.
        /// </summary>
        public static string Value()
        {
            using (var sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
