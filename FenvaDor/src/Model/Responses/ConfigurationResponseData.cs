/*
 * The home system's app configuration returned by AppRequestService.GetHomeSystemConfiguration:
 * alternate account types, booking features, the default home places provider, Facebook login and
 * roaming switches, the confirm-booking switch, Google client id and key, a URL shortener key and
 * the car label.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class ConfigurationResponseData
    {
        public List<AlternateAccountType> AlternateAccountTypes { get; set; }
        public List<BookingFeature> BookingFeatures { get; set; }
        public PlacesProvider DefaultHomePlacesProvider { get; set; }
        public bool FacebookLoginEnabled { get; set; }
        public string GoogleClientID { get; set; }
        public string GooglePrivateKey { get; set; }
        public bool RoamingEnabled { get; set; }
        public bool ShowConfirmBookingMessage { get; set; }
        public string UrlShortenerAPIKey { get; set; }
        public string CarLabel { get; set; }
    }
}
