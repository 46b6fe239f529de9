namespace Dalsavik.Tools.net
{
    using System;
    using System.Runtime.InteropServices;

    public static class Cookies
    {
        private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;
        private const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;

        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        /// <summary>
        /// Keeps the cookies of this process's embedded browser in memory only, so an external
        /// sign-in page does not reuse or leave a persistent session.
        /// </summary>
        public static void OverrideCookiesManagement()
        {
            IntPtr option = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                Marshal.WriteInt32(option, INTERNET_SUPPRESS_COOKIE_PERSIST);
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SUPPRESS_BEHAVIOR, option, sizeof(int));
            }
            finally
            {
                Marshal.FreeHGlobal(option);
            }
        }
    }
}
