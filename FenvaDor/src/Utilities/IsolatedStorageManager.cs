/*
 * Wraps the platform IStorage service found through the Xamarin.Forms DependencyService to store,
 * read and remove values of type T by string key. Each method catches every exception, so callers
 * never see a storage failure. Adds and removes report a failure as false, and reads return
 * default(T).
 */
using System;
using FenvaDor.Interfaces;
using Xamarin.Forms;

namespace FenvaDor.Utilities
{
    public static class IsolatedStorageManager<T>
    {
        public static bool AddToIsolatedStorage(string key, T value)
        {
            try {
                var storage = DependencyService.Get<IStorage>();
                if (storage != null)
                {
                    // A null value is stored as an empty string under the key instead of being
                    // passed to Set<T>.
                    if (value == null)
                    {
                        storage.Set<string>(key, "");
                    }
                    else
                    {
                        storage.Set<T>(key, value);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        public static T RetrieveFromIsolatedStorage(string key)
        {
            var retVal = default(T);
            try
            {
                var storage = DependencyService.Get<IStorage>();
                // If no IStorage service is registered, the read yields default(T), the same
                // result as an exception.
                if (storage != null)
                    storage.Get<T>(key, out retVal, default(T));
                else
                {
                    retVal = default(T);
                }
            }
            catch (Exception)
            {
                retVal = default(T);
            }

            return retVal;
        }

        public static bool RemoveFromIsolatedStorage(string key)
        {
            try
            {
                var storage = DependencyService.Get<IStorage>();
                // A missing storage service skips the removal but still reports true.
                storage?.Remove(key);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
