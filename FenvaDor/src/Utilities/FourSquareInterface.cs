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
        private static FourSquareInterface _instance;

        public FourSquareInterface()
        {


        }

     

        /// <summary>
        /// Returns venues near location, optionally filtered by query. The list is empty when
        /// location is null, when the response is null or empty, or when no venue carries a
        /// latitude.
        /// </summary>
        public async Task<List<Venue>> GetFourSquaresValues(GEOStatus location, string query, Action<Exception> callback)
        {
            var places = new List<Venue>();

            if(location!=null)
            {
                
                // Building the URL and making the request both run off the calling thread.
                string results = await Task.Run(async () =>
                {
                    var c = new ExternalApiService<string, string>();

                    string url = String.Empty;
                    // The query parameter is sent only for a non-empty term. Both URLs use the
                    // configured radius when it is above zero, otherwise 150 metres (0 or -5 gives
                    // 150).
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
                        url = string.Format(
                         Device.Instance.FourSquareBaseURL + "/v2/venues/search?client_id={0}&client_secret={1}&v={2}&ll={3},{4}&intent=browse&radius={5}",
                         "YOUR_FOURSQUARE_CLIENT_ID",
                         "YOUR_FOURSQUARE_CLIENT_SECRET", DateTime.Now.ToString("yyyyMMdd"),
                         location.Latitude, location.Longitude, SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres > 0 ? SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres : 150);

                    }

                    var apiResults = await c.CallExternalAPI(url, callback);

                    return apiResults;
                });

                if ( String.IsNullOrEmpty(results))
                {
                    return places;
                }


                JObject obj = JObject.Parse(results);

                var options = obj["response"]["venues"];

                foreach (JToken place in options)
                {
                    // The nested initializer sets PlaceName on the Address instance the Venue
                    // already holds; it does not assign a new Address.
                    var p = new Venue()
                    {
                        Name = place["name"].ToString(),
                        Address =
                        {
                            PlaceName = place["name"].ToString()
                        }
                    };
                    var location1 = place["location"];
                    // Venues without a latitude are left out of the list entirely. A present
                    // latitude is taken to mean a longitude is present too.
                    if (location1?["lat"] != null)
                    {
                        p.Location.Latitude = double.Parse(location1["lat"].ToString());
                        p.Location.Longitude = double.Parse(location1["lng"].ToString());
                        p.Address.StreetName = location1["address"]?.ToString() ?? string.Empty;
                        p.Address.PostCode = location1["postalCode"]?.ToString() ?? string.Empty;
                        p.Address.Locality1 = location1["city"]?.ToString() ?? string.Empty;
                        p.Address.AdminLevel2 = location1["state"]?.ToString() ?? string.Empty;
                        p.Address.Country = location1["country"]?.ToString() ?? string.Empty;
                        if(place["id"]!=null)
                        {
                            p.ID = place["id"].ToString();
                        }

                        

                        // A venue without address lines has no formattedAddress.
                        var formattedAddress = location1["formattedAddress"] ?? new JArray();
                        foreach (
                            var address in formattedAddress)
                        {
                            // The separator goes in only once FormattedAddress holds non-blank
                            // text, so ["1 Main St", "Springfield"] becomes "1 Main St,
                            // Springfield" with no leading comma.
                            if (!string.IsNullOrWhiteSpace(p.FormattedAddress))
                            {
                                p.FormattedAddress += ", ";
                            }
                            else{
                                p.FormattedAddress += string.Empty;
                            }

                            p.FormattedAddress += address;
                        }
                        places.Add(p);
                    }
                }

                return places;

            }


            return places;
        }



        /// <summary>
        /// Created on first access and reused after that.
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



        public void Dispose()
        {
           
        }
    }
}
