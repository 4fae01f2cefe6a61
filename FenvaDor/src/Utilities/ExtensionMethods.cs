/*
 * Deep-copies a value through a Newtonsoft.Json serialize and deserialize round trip, returning
 * the type's default for null input.
 */
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.Interfaces;
using Newtonsoft.Json;

namespace FenvaDor.Utilities
{
    public static class ExtensionMethods
    {
        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
