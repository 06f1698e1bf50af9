namespace OpenAPI
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    internal static class StringExtensions
    {
        /// <summary>
        /// Null for a null, empty or blank string, else the string itself.
        /// </summary>
        internal static string ToNullIfEmptyOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value;
        }

        /// <summary>
        /// Turns each \uXXXX escape of a JSON text into its character and leaves all else as it is.
        /// </summary>
        internal static string DecodeEncodedNonAsciiCharacters(this string value)
        {
            return Regex.Replace(value, @"\\u([0-9a-fA-F]{4})",
                m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
        }
    }
}
