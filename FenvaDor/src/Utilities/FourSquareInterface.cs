/*
 * Searches a venue web API around a given position, optionally narrowed by free text, and turns
 * the JSON reply into a list of Venue objects. The request URL is built on a pool thread from the
 * device's base URL, fixed client credentials, today's local date, the coordinates and a search
 * radius taken from the session's remote settings. The call goes through ExternalApiService with
 * the caller's error callback passed along. The reply's response.venues array is then walked, and
 * only entries carrying a location latitude become venues. A lazily created shared instance is
 * offered through Instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Services;
using Newtonsoft.Json.Linq;
using FenvaDor.Singletons;

namespace FenvaDor.Utilities
{
    public class FourSquareInterface : IDisposable
    {
        /// <summary>
        /// Backing field for Instance, filled on the first read of that property.
        /// </summary>
        private static FourSquareInterface _instance;

        public FourSquareInterface()
        {


        }

     

        /// <summary>
        /// Returns an empty list when location is null or when the API call yields null or empty
        /// text; otherwise one Venue per venue entry that has a location latitude.
        /// </summary>
        public async Task<List<Venue>> GetFourSquaresValues(GEOStatus location, string query, Action<Exception> callback)
        {
            var places = new List<Venue>();

            if(location!=null)
            {
                
                string results = await Task.Run(async () =>
                {
                    var apiService = new ExternalApiService<string, string>();

                    string url = String.Empty;
                    // The radius is PlacesLookupDistanceMetres when it is above zero, else 150, so
                    // a setting of 0 or -5 sends radius=150 and 400 sends 400; the query is
                    // escaped, so "coffee shop" becomes "coffee%20shop".
                    if (!string.IsNullOrEmpty(query))
                    {
                        url = string.Format(
                            Device.Instance.FourSquareBaseURL + "/v2/venues/search?client_id={0}&client_secret={1}&v={2}&ll={3},{4}&query={5}&intent=browse&radius={6}",
                            "YOUR_FOURSQUARE_CLIENT_ID",
                            "YOUR_FOURSQUARE_CLIENT_SECRET", DateTime.Now.ToString("yyyyMMdd"),
                            location.Latitude, location.Longitude, Uri.EscapeDataString(query), SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres > 0 ? SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres : 150);
                    }

                    else
                    {
                        // Same request without the query parameter, so the radius moves to
                        // placeholder {5}.
                        url = string.Format(
                         Device.Instance.FourSquareBaseURL + "/v2/venues/search?client_id={0}&client_secret={1}&v={2}&ll={3},{4}&intent=browse&radius={5}",
                         "YOUR_FOURSQUARE_CLIENT_ID",
                         "YOUR_FOURSQUARE_CLIENT_SECRET", DateTime.Now.ToString("yyyyMMdd"),
                         location.Latitude, location.Longitude, SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres > 0 ? SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres : 150);

                    }

                    return await apiService.CallExternalAPI(url, callback);
                });

                // Stops before JObject.Parse, which cannot parse empty text.
                if ( String.IsNullOrEmpty(results))
                {
                    return places;
                }


                JObject json = JObject.Parse(results);

                // Expects the reply to hold response.venues; each element is read as one place
                // below.
                var venues = json["response"]["venues"];

                foreach (JToken place in venues)
                {
                    var venue = new Venue()
                    {
                        Name = place["name"].ToString(),
                        Address =
                        {
                            PlaceName = place["name"].ToString()
                        }
                    };
                    var venueLocation = place["location"];
                    // Places with no location or no lat are left out of the result; lng is read
                    // whenever lat is present.
                    if (venueLocation?["lat"] != null)
                    {
                        venue.Location.Latitude = double.Parse(venueLocation["lat"].ToString());
                        venue.Location.Longitude = double.Parse(venueLocation["lng"].ToString());
                        // Missing address parts become empty strings rather than null.
                        venue.Address.StreetName = venueLocation["address"]?.ToString() ?? string.Empty;
                        venue.Address.PostCode = venueLocation["postalCode"]?.ToString() ?? string.Empty;
                        venue.Address.Locality1 = venueLocation["city"]?.ToString() ?? string.Empty;
                        venue.Address.AdminLevel2 = venueLocation["state"]?.ToString() ?? string.Empty;
                        venue.Address.Country = venueLocation["country"]?.ToString() ?? string.Empty;
                        if(place["id"]!=null)
                        {
                            venue.ID = place["id"].ToString();
                        }

                        

                        // A venue without address lines has no formattedAddress.
                        var formattedAddress = venueLocation["formattedAddress"] ?? new JArray();
                        // Joins the address lines with ", ", so ["1 Main St", "Springfield"] gives
                        // "1 Main St, Springfield"; the separator is added only once some
                        // non-blank text is already present.
                        foreach (
                            var address in formattedAddress)
                        {
                            if (!string.IsNullOrWhiteSpace(venue.FormattedAddress))
                            {
                                venue.FormattedAddress += ", ";
                            }
                            else{
                                venue.FormattedAddress += string.Empty;
                            }

                            venue.FormattedAddress += address;
                        }
                        places.Add(venue);
                    }
                }

                return places;

            }


            return places;
        }



        /// <summary>
        /// Creates the shared instance on first access and returns the same object afterwards.
        /// </summary>
        public static FourSquareInterface Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FourSquareInterface();
                }
                return _instance;
            }
        }



        /// <summary>
        /// Holds nothing to release, so disposing does no work.
        /// </summary>
        public void Dispose()
        {
           
        }
    }
}
