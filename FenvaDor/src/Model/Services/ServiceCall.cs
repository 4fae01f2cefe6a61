using System;
using System.Threading.Tasks;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using MobileCommunications;
using MobileCommunications.Constants;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// The call the user, account, campaign and app-request services share: the data goes in a
    /// request stamped with the caller's location to {url}/{SystemGroup}/{controller}/{action}
    /// (url defaults to DefaultHostURL) and is sent once more when Utils.CheckResponseHeader asks.
    /// An exception goes to the callback and gives null.
    /// </summary>
    internal static class ServiceCall
    {
        public static async Task<AppResponse<TResponse>> Send<TData, TResponse>(string controller, string action, GEOStatus location, TData data,
                                                                               Action<Exception> callback, string url)
        {
            try
            {
                var request = Utils.CreateAppRequest<TData>(location);
                request.Data = data;

                if (string.IsNullOrWhiteSpace(url))
                {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest<TData>, AppResponse<TResponse>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, controller);
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, action);
                if (await Utils.CheckResponseHeader(response?.Header, callback, request))
                {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, action);
                }

                return response;
            }
            catch (Exception ex)
            {
                callback?.Invoke(ex);
            }

            return null;
        }
    }
}
