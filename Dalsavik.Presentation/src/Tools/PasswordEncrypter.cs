/*
 * Hashes a password with SHA-1 after trimming spaces at both ends and encoding it as UTF-8, and
 * gives null instead of a hash for a null password.
 */
namespace Dalsavik.Presentation.Tools
{
    using System.Security.Cryptography;
    using System.Text;

    public class PasswordEncrypter
    {
        public static byte[] GetEncyption(string pswd)
        {
            if (pswd == null)
            {
                return null;
            }

            pswd = pswd.Trim(' ');
            var e = new UTF8Encoding(true, true);
            var encodedPassword = e.GetBytes(pswd);
            var sha = new SHA1CryptoServiceProvider();
            return sha.ComputeHash(encodedPassword);
        }
    }
}
