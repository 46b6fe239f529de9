/*
 * Builds random strings from digits and ASCII letters using a cryptographic generator;
 * RandomString fills each character by asking NextIndex for an unbiased index into one shared
 * character table.
 */
namespace Pelmevel.DotNETKit
{
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// Class for generate random strings
    /// </summary>
    public static class Randomizer
    {
        private const string NUMBERS = "0123456789";
        private const string LOWER_LETTERS= "abcdefghijklmnopqrstuvwxyz";
        private const string UPPER_LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// The format repeats NUMBERS, so the table holds 72 characters and each digit is twice as
        /// likely as each letter.
        /// </summary>
        private static readonly char[] s_numberAndLetters =
            string.Format("{0}{1}{0}{2}", NUMBERS, LOWER_LETTERS, UPPER_LETTERS).ToCharArray();

        private static readonly RandomNumberGenerator s_random = RandomNumberGenerator.Create();

        /// <summary>
        /// Generate a random string.
        /// </summary>
        /// <param name="length">Length string.</param>
        /// <returns>String generated.</returns>
        public static string RandomString(int length)
        {
            // Zero or negative lengths throw rather than returning an empty string.
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException("length");
            }                    

            var result = new char[length];            
            for (int i = 0; i < length; i++)
                result[i] = s_numberAndLetters[NextIndex(s_numberAndLetters.Length)];            
            return new string(result);
        }

        private static int NextIndex(int maxValue)
        {
            var buffer = new byte[4];
            // Values at or above limit are redrawn so every index is equally likely; for maxValue
            // 72, limit is 4294967256, exactly 59652323 times 72.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            do
            {
                s_random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);
            return (int)(value % (uint)maxValue);
        }
    }
}
