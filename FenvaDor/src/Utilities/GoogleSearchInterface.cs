/*
 * Builds request URLs on Device.GoogleBaseURL, sends them through ExternalApiService and turns the
 * answers into app types. GetAddressFromLatLong parses the raw JSON body, maps the first result
 * into an Address, then overwrites its fields from the matching address components and sets the
 * coordinates. GetLocalTimeZoneInfo deserializes the answer straight into GoogleTimeZoneInfo. Both
 * read the lookup key from the current session at call time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Services;
using FenvaDor.Singletons;
using Newtonsoft.Json.Linq;

namespace FenvaDor.Utilities
{
    /// <summary>
    /// Reverse geocoding and time zones from the map web service at Device.GoogleBaseURL, with the
    /// places lookup key of the remote settings.
    /// </summary>
    public class GoogleSearchInterface
    {
        private static GoogleSearchInterface _instance = new GoogleSearchInterface();
        public static GoogleSearchInterface Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The address of the first result, or null when there is none or no answer.
        /// </summary>
        public async Task<Address> GetAddressFromLatLong(double latitude, double longitude)
        {
            // InvariantCulture keeps "." as the decimal separator, so -33.86 is never written as
            // "-33,86", which would split the latlng pair.
            var url = string.Format(CultureInfo.InvariantCulture, "{0}/maps/api/geocode/json?latlng={1},{2}&key={3}",
                                    Device.Instance.GoogleBaseURL, latitude, longitude, LookupKey);
            var body = await new ExternalApiService<string, string>().CallExternalAPI(url, null);
            if (string.IsNullOrEmpty(body))
            {
                return null;
            }
            var result = JObject.Parse(body)["results"]?.FirstOrDefault();
            if (result == null)
            {
                return null;
            }

            var address = result.ToObject<GoogleLocation>().Address;
            // These assignments replace whatever ToObject mapped, so a type missing from
            // address_components leaves that field null.
            address.Unit = Component(result, "subpremise");
            address.Number = Component(result, "street_number");
            address.StreetName = Component(result, "route");
            address.Locality1 = Component(result, "locality");
            // The state, as the venue search fills it too.
            address.AdminLevel2 = Component(result, "administrative_area_level_1");
            address.PostCode = Component(result, "postal_code");
            address.Country = Component(result, "country");
            var point = result["geometry"]?["location"];
            if (point != null)
            {
                address.GEOLocation = new GEOLocation((double)point["lat"], (double)point["lng"]);
            }
            return address;
        }

        /// <summary>
        /// The zone at the coordinates now; null unless the service answers "OK".
        /// </summary>
        public async Task<GoogleTimeZoneInfo> GetLocalTimeZoneInfo(double latitude, double longitude)
        {
            var url = string.Format(CultureInfo.InvariantCulture, "{0}/maps/api/timezone/json?location={1},{2}&timestamp={3}&key={4}",
                                    Device.Instance.GoogleBaseURL, latitude, longitude, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), LookupKey);
            var info = await new ExternalApiService<string, GoogleTimeZoneInfo>().CallExternalAPI(url, null);
            // A null answer or any status other than "OK" gives null.
            return info?.Status == "OK" ? info : null;
        }

        private static string LookupKey
        {
            get
            {
                // Escaped so characters such as "&" or "+" in the key cannot break the query
                // string.
                return Uri.EscapeDataString(SharedSession.Instance.LoginResponse?.RemoteSettings?.PlacesLookupKey ?? string.Empty);
            }
        }

        private static string Component(JToken result, string type)
        {
            // Takes the first component whose types array holds the type, e.g. "route" gives that
            // component's long_name, or null when none matches.
            return (string)result["address_components"]?.FirstOrDefault(c => c["types"]?.Any(t => (string)t == type) == true)?["long_name"];
        }
    }
}
