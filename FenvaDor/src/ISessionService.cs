/*
 * Declares session calls for password login, OAuth login, logout and push-notification setup.
 * Every method is asynchronous, takes the caller's GEOStatus and an exception callback that
 * defaults to null, and returns an AppResponse around a call-specific payload.
 */
namespace FenvaDor
{
    using FenvaDor.Model.Common;
    using FenvaDor.Model.Common.Enums;
    using FenvaDor.Model.Entities;
    using FenvaDor.Model.Responses;

    using System;
    using System.Threading.Tasks;

    using System.Net.Http;
    using Model.Requests;

    public interface ISessionService
	{
		Task<AppResponse<LoginResponseData>> Login (string username, string password, GEOStatus geostatus, Action<Exception> callback = null);

		Task<AppResponse<OpenAuthLoginResponseData>> OpenAuthLogin (CustomerDetails customerDetails, GEOStatus geostatus, Action<Exception> callback = null);

		Task<AppResponse<LogoutResponseData>> LogOut (GEOStatus geostatus,Action<Exception> callback = null);

		Task<AppResponse<ConfigurePushNotificationsResponseData>> ConfigurePushNotifications (string gCMDeviceID, GEOStatus geostatus, Action<Exception> callback = null);
	}
}
