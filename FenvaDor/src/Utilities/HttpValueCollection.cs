using System;
using System.Collections.Specialized;

namespace FenvaDor.Utilities
{
    /// <summary>
    /// The names and values of a query string such as "a=1&amp;b=2". When urlencoded, "+" and
    /// %XX escapes (UTF-8) are decoded. A part without "=" is a name with an empty value.
    /// </summary>
    public class HttpValueCollection : NameValueCollection
    {
        public HttpValueCollection(string query, bool urlencoded)
        {
            foreach (var part in query.Split('&'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                var equals = part.IndexOf('=');
                var name = equals < 0 ? part : part.Substring(0, equals);
                var value = equals < 0 ? string.Empty : part.Substring(equals + 1);
                Add(urlencoded ? Decode(name) : name, urlencoded ? Decode(value) : value);
            }
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
