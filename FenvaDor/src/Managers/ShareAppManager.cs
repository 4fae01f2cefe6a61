/*
 * Requests share-app settings from the home system over HTTP and keeps them in memory on
 * Device.Instance. GetHttpClient builds a client based at HomeSystemURL joined to SystemGroup, and
 * GetShareSettingsFromBase posts a JSON request carrying app and group details to the
 * GetShareAppDetails endpoint, then deserializes the reply. Exceptions, non-success status codes
 * and empty results all become a failure response with a fixed message, so callers never receive
 * null. The save and read methods only set or return Device.Instance.ShareAppSettings.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

using FenvaDor.Interfaces;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using System.Net.Http;
using System.Net.Http.Headers;

namespace FenvaDor.Managers
{
    public class ShareAppManager
    {
        private static ShareAppManager _instance = new ShareAppManager();
        public static ShareAppManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ShareAppManager();
                }
                return _instance;
            }
        }

        ShareAppManager() { }

        private static HttpClient GetHttpClient()
        {
            // Joins with exactly one slash: a URL ending in "/" gets SystemGroup appended
            // directly, otherwise "/" is inserted first.
            string apiPath = Device.Instance.HomeSystemURL.EndsWith("/", StringComparison.OrdinalIgnoreCase) ? Device.Instance.HomeSystemURL + Device.Instance.SystemGroup
                                     : Device.Instance.HomeSystemURL + "/" + Device.Instance.SystemGroup;

            var client = new HttpClient()
            {
                BaseAddress = new Uri(apiPath)
            };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("image/jpeg"));
            // When the 30-second limit is hit, HttpClient throws a TaskCanceledException, which
            // the catch below reports.
            client.Timeout = TimeSpan.FromSeconds(30);
            return client;
        }

        public async Task<AppResponse<ShareAppSettingsResponseData>> GetShareSettingsFromBase()
        {
            AppResponse<ShareAppSettingsResponseData> shareResponse = null;

            try
            {
                // A new client is built for each call and disposed when the request finishes.
                using (var client = GetHttpClient())
                {
                    var shareAppRequest = Utils.CreateAppRequest<ShareAppSettingsRequestData>(Device.Instance.LastKnownLocation);
                    // The nested initializers set properties on existing AppDetails and
                    // GroupDetails objects, so the request type must create them; otherwise a
                    // NullReferenceException lands in the catch.
                    shareAppRequest.Data = new ShareAppSettingsRequestData()
                    {
                        AppDetails =
                        {
                            AppVersion = Device.Instance.AppVersion,
                            DeviceOS = Device.Instance.DeviceOS,
                            TagName = Device.Instance.TagName,
                            DeviceType = Device.Instance.DeviceType,
                            DeviceID = Device.Instance.DeviceID,
                        },
                        GroupDetails =
                        {
                            HomeSystemID = Device.Instance.HomeSystemID,
                            ThemeName = Device.Instance.ThemeName,
                            SystemGroup = Device.Instance.SystemGroup
                        }
                    };

                    var content = new StringContent(JsonConvert.SerializeObject(shareAppRequest), System.Text.Encoding.UTF8, "application/json");

                    // BaseAddress has no trailing slash, so the path is appended as
                    // ".../SystemGroup/api/AppSession/GetShareAppDetails".
                    var response = await client.PostAsync(client.BaseAddress + "/api/AppSession/GetShareAppDetails", content);
                    if (response != null && response.IsSuccessStatusCode)
                    {
                        var responseText = await response.Content.ReadAsStringAsync();
                        shareResponse = JsonConvert.DeserializeObject<AppResponse<ShareAppSettingsResponseData>>(responseText);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported and swallowed; shareResponse stays null and becomes the
                // failure response below.
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(e, "Error on getting share settings");
            }

            // Also covers a non-success status code and a body that deserializes to null.
            if (shareResponse == null)
            {
                return new AppResponse<ShareAppSettingsResponseData>
                {
                    Header = new ResponseHeader()
                    {
                        Success = false,
                        ErrorText = "We are unable to process your request. Please try again later."
                    },
                };
            }
            else
            {
                return shareResponse;
            }
        }

        public void SaveShareAppSettingsToMemory(ShareAppSettingsResponseData settings)
        {
            Device.Instance.ShareAppSettings = settings;
        }

        public ShareAppSettingsResponseData GetShareAppSettingsFromMemory()
        {
            return Device.Instance.ShareAppSettings;
        }
    }
}
