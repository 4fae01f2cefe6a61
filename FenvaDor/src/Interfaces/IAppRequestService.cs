/*
 * Declares app-level server requests: host lookup, host and home system configuration, app rating,
 * operator contact details and acceptance of updated terms. Each returns an AppResponse with a
 * typed payload and takes a GEOStatus.
 */
namespace FenvaDor.Interfaces
{
    using Model.Common;
    using FenvaDor.Model.Common.Enums;
    using FenvaDor.Model.Entities;
    using FenvaDor.Model.Responses;
    using FenvaDor.Model.Requests;

    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    public interface IAppRequestService
    {
        Task<AppResponse<HostResponseData>> SendHostRequest(GEOStatus geostatus, Action<Exception> callback);

        /// <summary>
        /// Both configuration calls take no exception callback; this one also sends a fleet data
        /// stamp.
        /// </summary>
        Task<AppResponse<Model.Responses.GetHostConfigurationResponseData>> GetSystemHostConfiguration(GEOStatus geoStatus, string fleetDataStamp, string url = "");

        Task<AppResponse<ConfigurationResponseData>> GetHomeSystemConfiguration(GEOStatus location, string url = "");

        Task<AppResponse<CreateAppRatingResponseData>> AddAppRating(GEOStatus location, int rating, string comments, Action<Exception> callback, string url = "");

        /// <summary>
        /// A data stamp is sent alongside the location.
        /// </summary>
        Task<AppResponse<GetServiceProviderDetailsResponseData>> GetOperatorContactDetails(GEOStatus location, string dataStamp, Action<Exception> callback, string url = "");

        Task<AppResponse<AcceptTAndCResponseData>> AcceptUpdatedTAndCs (GEOStatus location, Action<Exception> callback, string url = "");
    }
}
