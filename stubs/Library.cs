// Stand-in for the maker's Library assembly, which is not part of this project:
// only the members that License calls, written from their callers.
using System;

namespace Library
{
    /// <summary>
    /// trace output
    /// </summary>
    public class Logger
    {
        public void Print(String line)
        {
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// number conversions
    /// </summary>
    public static class UIMath
    {
        public static long HexToDec(String hex)
        {
            return Convert.ToInt64(hex, 16);
        }

        /// <summary>
        /// upper-case hex, zero-padded to digits
        /// </summary>
        public static String DecToHex(int value, int digits)
        {
            return value.ToString("X" + digits);
        }
    }

    /// <summary>
    /// random values
    /// </summary>
    public static class Randomize
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// random number from 0 to max, upper-case hex, as many digits as max has
        /// </summary>
        public static String calHex(int max)
        {
            return UIMath.DecToHex(_random.Next(max + 1), max.ToString("X").Length);
        }
    }

    /// <summary>
    /// string extensions
    /// </summary>
    public static class StringExtensions
    {
        public static String Reverse(this String text)
        {
            char[] chars = text.ToCharArray();
            Array.Reverse(chars);
            return new String(chars);
        }
    }
}
