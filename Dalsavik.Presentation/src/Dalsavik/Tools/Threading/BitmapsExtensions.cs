/*
 * Turns a relative or absolute URI string into a BitmapImage, and returns null rather than
 * throwing when the string, including a null one, cannot be parsed or EndInit fails.
 */
namespace Dalsavik.Tools.Threading
{
    using System;
    using System.Windows.Media.Imaging;

    public static class BitmapsExtensions
    {
        public static BitmapImage ToBitmap(this string source)
        {
            BitmapImage Result = null;
            Result = new BitmapImage();
            try
            {
                Result.BeginInit();
                Result.UriSource = new Uri(source, UriKind.RelativeOrAbsolute);
                Result.EndInit();
            }
            catch
            {
                Result = null;
            }

            return Result;
        }
    }
}
