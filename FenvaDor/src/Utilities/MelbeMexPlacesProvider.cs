/*
 * One shared instance turns a coordinate pair into a place by asking the booking host. It posts a
 * request stamped with Device.Instance.LastKnownLocation, resends it once when the header check
 * asks, and returns the answered place.
 */
using System.Threading.Tasks;
using FenvaDor.Model.Constants;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using MobileCommunications;
using MobileCommunications.Constants;

namespace FenvaDor.Utilities
{
    /// <summary>
    /// The booking system's own place lookup.
    /// </summary>
    public class MelbeMexPlacesProvider
    {
        private static MelbeMexPlacesProvider _instance = new MelbeMexPlacesProvider();
        public static MelbeMexPlacesProvider Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The place at the coordinates. Never null: without an answer its Address is empty.
        /// </summary>
        public async Task<GoogleLocation> LatLongToAddress(double latitude, double longitude)
        {
            var request = Utils.CreateAppRequest<GEOLocation>(Device.Instance.LastKnownLocation);
            request.Data = new GEOLocation(latitude, longitude);

            // The controller is empty and the host is always DefaultHostURL, since this method
            // takes no url parameter.
            var service = new RestClient<AppRequest<GEOLocation>, AppResponse<GoogleLocation>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "");
            var response = await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, GlobalConstants.WEBAPI_ACTION_MELBEMEX_LATLONG_TO_ADDRESS_LOOKUP);
            // No callback is given and nothing here catches, so an exception from either request
            // reaches the caller as a faulted task.
            if (await Utils.CheckResponseHeader(response?.Header, null, request))
            {
                response = await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, GlobalConstants.WEBAPI_ACTION_MELBEMEX_LATLONG_TO_ADDRESS_LOOKUP);
            }
            // A missing response or a response without Data gives an empty GoogleLocation.
            return response?.Data ?? new GoogleLocation();
        }
    }
}
