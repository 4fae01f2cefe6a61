/*
 * Completes a freshly received service response by putting cached data in place of the parts the
 * server marks as in sync. CheckResponse takes the cached response from Device or, when Device
 * holds none, from isolated storage under "ServiceResponse". It passes each of the six parts
 * through Merge and supplies a location from the request when the response lacks one. App stores
 * the result back into Device, so it serves as the cache for the next check.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;

namespace MelbeMex.Helpers.Portable
{
    /// <summary>
    /// Completes a service response: each part the server reports in sync (sent without data)
    /// is taken from the cached service response, in memory or else in storage.
    /// </summary>
    public class ConfigurationHelper
    {
        /// <summary>
        /// Created once, when the type is first used; the private constructor allows no other
        /// instance.
        /// </summary>
        private static ConfigurationHelper _instance = new ConfigurationHelper();
        public static ConfigurationHelper Instance
        {
            get
            {
                return _instance;
            }
        }

        private ConfigurationHelper()
        {
        }

        /// <summary>
        /// The response is changed in place and then returned, so it must not be null.
        /// </summary>
        public ServiceResponseData CheckResponse(ServiceResponseData response, GEOStatus location)
        {
            var cached = Device.Instance.ServiceResponseData ?? IsolatedStorageManager<ServiceResponseData>.RetrieveFromIsolatedStorage("ServiceResponse");
            response.FleetSettings = Merge(response.FleetSettings, cached?.FleetSettings);
            response.PaymentGateways = Merge(response.PaymentGateways, cached?.PaymentGateways);
            response.RoamingSystemBoundaries = Merge(response.RoamingSystemBoundaries, cached?.RoamingSystemBoundaries);
            response.ServiceAreaBoundaries = Merge(response.ServiceAreaBoundaries, cached?.ServiceAreaBoundaries);
            response.ServiceSettings = Merge(response.ServiceSettings, cached?.ServiceSettings);
            response.Tips = Merge(response.Tips, cached?.Tips);
            // The request location is used only when the server gave none.
            if (response.Location == null)
            {
                response.Location = new GEOLocation(location.Latitude, location.Longitude);
            }
            return response;
        }

        private static DataStampedResponse<T> Merge<T>(DataStampedResponse<T> part, DataStampedResponse<T> cachedPart)
        {
            // The cached part is used only when this part is marked in sync and a cached part
            // exists. Otherwise the received part is kept, even when it is null, or marked in sync
            // with no cache behind it.
            if (part?.InSync == DataStampedResponse<T>.InSyncCode.Yes && cachedPart != null)
            {
                return cachedPart;
            }
            return part;
        }
    }
}
