/*
 * Caches customer details and the last login name in isolated storage, with details kept under a
 * per-user key. The key is the logged-in name with each "@" turned into "_" followed by
 * "UserDetails", or "default" plus "UserDetails" when the name is empty or has no "@". Saving and
 * retrieving build the key the same way, so cached details are found only while the same name is
 * logged in.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using System;

namespace FenvaDor.Utilities
{
    public class UserDetailsManager
    {
        public static void AddDetailsToCache(CustomerDetails details)
        {
            var username = "";
            if (!string.IsNullOrEmpty(Utils.LoggedInUserName) && Utils.LoggedInUserName.Contains("@"))
            {
                username = Utils.LoggedInUserName.Replace("@", "_");
            }
            else
            {
                username = "default";
            }
            IsolatedStorageManager<CustomerDetails>.AddToIsolatedStorage(username + "UserDetails", details);
        }

        public static CustomerDetails RetrieveDetailsFromCache()
        {
            var username = "";
            if (!string.IsNullOrEmpty(Utils.LoggedInUserName) && Utils.LoggedInUserName.Contains("@"))
            {
                username = Utils.LoggedInUserName.Replace("@", "_");
            }
            else
            {
                username = "default";
            }
            return IsolatedStorageManager<CustomerDetails>.RetrieveFromIsolatedStorage(username + "UserDetails");
        }

        public static void SaveLastLoggedInUsernameInCache(string username)
        {
            IsolatedStorageManager<string>.AddToIsolatedStorage("LastLoggedInUsername", username);
        }

        public static String RetrieveLastLoginUsernameFromCache()
        {
            // When no name was stored, this returns an empty string rather than null.
            return IsolatedStorageManager<String>.RetrieveFromIsolatedStorage("LastLoggedInUsername") ?? String.Empty;
        }
    }
}
