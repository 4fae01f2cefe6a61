/*
 * Each method makes one call to ServiceCall.Send, choosing the controller and action constants and
 * the request and response types, and returns the task without awaiting it. SendHostRequest and
 * GetHomeSystemConfiguration send a fresh HomeDetails from CreateHomeDetails.
 * GetSystemHostConfiguration and GetOperatorContactDetails send a DataStampRequestData with the
 * caller's stamp. AcceptUpdatedTAndCs sends a null body. SendHostRequest always passes an empty
 * url, while the other calls pass the caller's url, empty by default.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using static FenvaDor.Model.Constants.GlobalConstants;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// The host and its configuration come from api/CustomerApp/, what belongs to the customer's
    /// session (contacts, rating, terms) from api/AppSession/.
    /// </summary>
    public class AppRequestService : IAppRequestService
    {
        public Task<AppResponse<HostResponseData>> SendHostRequest(GEOStatus geostatus, Action<Exception> callback)
        {
            return ServiceCall.Send<HomeDetails, HostResponseData>(WEBAPI_CONTROLLER_CUSTOMERAPP, WEBAPI_ACTION_HOSTREQUEST, geostatus, CreateHomeDetails(), callback, "");
        }

        public Task<AppResponse<GetHostConfigurationResponseData>> GetSystemHostConfiguration(GEOStatus geoStatus, string fleetDataStamp, string url = "")
        {
            // Passes null as the callback, as GetHomeSystemConfiguration also does, so neither
            // call has an error callback of its own; a null or empty fleetDataStamp is sent as it
            // is.
            return ServiceCall.Send<DataStampRequestData, GetHostConfigurationResponseData>(WEBAPI_CONTROLLER_CUSTOMERAPP, WEBAPI_ACTION_GETHOSTCONFIGURATION, geoStatus, new DataStampRequestData { DataStamp = fleetDataStamp }, null, url);
        }

        public Task<AppResponse<ConfigurationResponseData>> GetHomeSystemConfiguration(GEOStatus location, string url = "")
        {
            return ServiceCall.Send<HomeDetails, ConfigurationResponseData>(WEBAPI_CONTROLLER_CUSTOMERAPP, WEBAPI_ACTION_APPCONFIGURATION, location, CreateHomeDetails(), null, url);
        }

        public Task<AppResponse<CreateAppRatingResponseData>> AddAppRating(GEOStatus location, int rating, string comments, Action<Exception> callback, string url = "")
        {
            return ServiceCall.Send<AppRatingRequestData, CreateAppRatingResponseData>(WEBAPI_CONTROLLER_APPSESSION, WEBAPI_ACTION_RATEAPP, location, new AppRatingRequestData { Rating = rating, Comments = comments }, callback, url);
        }

        public Task<AppResponse<GetServiceProviderDetailsResponseData>> GetOperatorContactDetails(GEOStatus location, string dataStamp, Action<Exception> callback, string url = "")
        {
            // dataStamp is the stamp of the cached contact details; when it is current,
            // ServiceProviders comes back with InSync Yes and no data.
            return ServiceCall.Send<DataStampRequestData, GetServiceProviderDetailsResponseData>(WEBAPI_CONTROLLER_APPSESSION, WEBAPI_ACTION_GETSERVICEDETAILS, location, new DataStampRequestData { DataStamp = dataStamp }, callback, url);
        }

        public Task<AppResponse<AcceptTAndCResponseData>> AcceptUpdatedTAndCs(GEOStatus location, Action<Exception> callback, string url = "")
        {
            // The object type argument with a null payload: accepting the terms sends no data,
            // only the header.
            return ServiceCall.Send<object, AcceptTAndCResponseData>(WEBAPI_CONTROLLER_APPSESSION, WEBAPI_ACTION_ACCEPT_TERMS_AND_CONDITIONS, location, null, callback, url);
        }

        /// <summary>
        /// Builds a new HomeDetails from Utils on every call, so no two requests share one.
        /// </summary>
        private static HomeDetails CreateHomeDetails()
        {
            return new HomeDetails { AppDetails = Utils.CreateAppDetails(), GroupDetails = Utils.GetSystemGroupDetails() };
        }
    }
}
