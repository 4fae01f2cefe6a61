using System.Collections.Specialized;

namespace FenvaDor.Utilities
{
    // Represents utility methods for dealing with query strings.
    public sealed class HttpUtility
    {
        // Parses a query string into an NameValueCollection using UTF8 encoding.
        // <returns>The query parameters.</returns>
        /// <param name="query">The query string to parse.</param>
        public static HttpValueCollection ParseQueryString(string query)
        {
            // An empty query is allowed and produces an empty collection; only null is rejected.
            if (query == null)
            {
                throw new System.ArgumentNullException("query");
            }
            // Only one leading '?' is removed, so "??a=1" still starts with '?'.
            if (query.Length > 0 && query[0] == '?')
            {
                query = query.Substring(1);
            }
            return new HttpValueCollection(query, true);
        }
    }
}
