using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Elledor.App.Common.Validate.OAuth2
{
    /// <summary>
    /// Percent-encoding as RFC 3986 defines it: letters, digits and - . _ ~ stay as they are, every
    /// other character is written as the %HH of its UTF-8 bytes.
    /// </summary>
    public static class Rfc3986
    {
        private const string Unreserved = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-._~";

        public static string Encode(string value)
        {
            StringBuilder buffer = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                if (Unreserved.IndexOf((char)b) >= 0)
                {
                    buffer.Append((char)b);
                }
                else
                {
                    buffer.Append('%').Append(b.ToString("X2"));
                }
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Turns each %HH back into its byte and reads the bytes as UTF-8; '+' stays as it is.
        /// </summary>
        public static string Decode(string value)
        {
            List<byte> bytes = new List<byte>();
            int last = 0;
            foreach (Match match in Constants.Rfc3986EscapeSequence.Matches(value))
            {
                bytes.AddRange(Encoding.UTF8.GetBytes(value.Substring(last, match.Index - last)));
                bytes.Add(System.Convert.ToByte(match.Groups[1].Value, 16));
                last = match.Index + match.Length;
            }
            bytes.AddRange(Encoding.UTF8.GetBytes(value.Substring(last)));
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
