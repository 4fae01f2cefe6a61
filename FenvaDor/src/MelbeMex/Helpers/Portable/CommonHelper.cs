using System.Linq;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;

namespace MelbeMex.Helpers.Portable
{
    /// <summary>
    /// Feature switches read from the configuration the app already holds: the home-system
    /// configuration, the host settings, the remote settings of the login and the promotion
    /// campaign.
    /// </summary>
    public class CommonHelper
    {
        private static CommonHelper _instance = new CommonHelper();
        public static CommonHelper Instance
        {
            get
            {
                return _instance;
            }
        }

        private CommonHelper()
        {
        }

        public bool IsTipsEnabled()
        {
            return Device.Instance.ConfigResponseData?.BookingFeatures?.Any(f => f.BookingFeatureType == BookingFeatureType.Tips) == true;
        }

        public bool IsPromocodesEnabled()
        {
            return Device.Instance.HomeSystemConfiguration?.HostSettings?.PromotionCodesEnabled == true;
        }

        /// <summary>
        /// Nearby vehicles are looked up only when the remote settings give them a refresh
        /// interval.
        /// </summary>
        public bool IsVehicleCheckEnabled()
        {
            return GetRemoteAppSettings().NearestVehiclesUpdateIntervalSeconds > 0;
        }

        /// <summary>
        /// No setting hides the driver's photo and name, so they are always shown.
        /// </summary>
        public bool DisplayDriverPhotoAndName()
        {
            return true;
        }

        /// <summary>
        /// The heading and body of the promotion campaign, or null when its ads are off.
        /// </summary>
        public string GetPromotionalAdText()
        {
            var campaign = Device.Instance.PromotionCampaign;
            if (campaign?.PromotionAdsEnabled != true)
            {
                return null;
            }
            return string.Format("{0} {1}", campaign.PromotionCampaignHeading, campaign.PromotionCampaignBody);
        }

        /// <summary>
        /// The remote settings of the current login; empty settings before a login.
        /// </summary>
        public DefaultAppSettings GetRemoteAppSettings()
        {
            return SharedSession.Instance.LoginResponse?.RemoteSettings ?? new DefaultAppSettings();
        }
    }
}
