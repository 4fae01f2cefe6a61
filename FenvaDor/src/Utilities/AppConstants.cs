/*
 * Resolves keys and a client ID for external services at call time. The values come from remote
 * app settings or from the device configuration, and fixed literals are used when those are blank
 * or missing. Each property rereads its source on every access, so it reflects configuration
 * loaded after start-up.
 */
using Xamarin.Forms;
using FenvaDor.Managers;
using MelbeMex.Helpers.Portable;
namespace FenvaDor.Utilities
{
    public class AppConstants
    {
        public const string ACTIVITY_CALLER = "ActivityCaller";
        public static string GOOGLE_LOOKUP_KEY
		{
            get
            {
				// Reads remote app settings rather than the device configuration used by the
				// properties below.
				if (!string.IsNullOrWhiteSpace(CommonHelper.Instance.GetRemoteAppSettings().PlacesLookupKey))
				{
                    return CommonHelper.Instance.GetRemoteAppSettings().PlacesLookupKey;
				}
                return "YOUR_GOOGLE_PLACES_API_KEY";
            }
		}

		public static string GOOGLE_CLIENT_ID
        {
            get
            {
                // The ?. makes a missing configuration count as blank, which gives the fallback.
                if (!string.IsNullOrWhiteSpace(Singletons.Device.Instance.ConfigResponseData?.GoogleClientID))
                {
                    return Singletons.Device.Instance.ConfigResponseData.GoogleClientID;
                }
                return "YOUR_GOOGLE_CLIENT_ID";
            }
        }

        public static string GOOGLE_PRIVATE_KEY
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Singletons.Device.Instance.ConfigResponseData?.GooglePrivateKey))
                {
                    return Singletons.Device.Instance.ConfigResponseData.GooglePrivateKey;
                }
                return "YOUR_GOOGLE_PRIVATE_KEY";
            }
        }

        public static string GOOGLE_URL_SHORTENER_API_KEY
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Singletons.Device.Instance.ConfigResponseData?.UrlShortenerAPIKey))
                {
                    return Singletons.Device.Instance.ConfigResponseData.UrlShortenerAPIKey;
                }
                return "YOUR_URL_SHORTENER_API_KEY";
            }
        }
    }
}
