// Part of the backend stand-in (see Program.cs): reverse geocoding, time zone, in-house address lookup, venue search.

using System.Globalization;
using Newtonsoft.Json;
using FenvaDor.Model.Entities;

namespace Backend
{
    public static class PlacesRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            // Reverse geocoding: the nearest seeded place, in the map service's result shape.
            app.MapGet("/maps/api/geocode/json", (HttpContext context) =>
            {
                var point = Point(context.Request.Query["latlng"]);
                var place = point == null ? null : state.NearestPlace(point.Latitude, point.Longitude);
                if (place == null)
                {
                    return Api.Json(new { results = new object[0], status = point == null ? "INVALID_REQUEST" : "ZERO_RESULTS" });
                }
                var address = place.Address;
                var components = new[]
                {
                    Component(address.Unit, "subpremise"),
                    Component(address.Number, "street_number"),
                    Component(address.StreetName, "route"),
                    Component(address.Locality1, "locality", "political"),
                    Component(address.AdminLevel2, "administrative_area_level_1", "political"),
                    Component(address.PostCode, "postal_code"),
                    Component(address.Country, "country", "political")
                }.Where(c => c != null);
                var result = new
                {
                    place_id = place.PlaceID,
                    formatted_address = address.FullTextAddress,
                    address_components = components,
                    geometry = new { location = new { lat = address.GEOLocation.Latitude, lng = address.GEOLocation.Longitude } }
                };
                // Only the nearest seeded place comes back, as one result; the map service itself
                // answers a reverse lookup with several results, from the street address up to the
                // country.
                return Api.Json(new { results = new[] { result }, status = "OK" });
            });

            // Time zone: the seeded zone whose area holds the location, its offsets at the timestamp.
            app.MapGet("/maps/api/timezone/json", (HttpContext context) =>
            {
                var point = Point(context.Request.Query["location"]);
                long seconds;
                if (point == null || Math.Abs(point.Latitude) > 90 || Math.Abs(point.Longitude) > 180 || !long.TryParse(context.Request.Query["timestamp"], out seconds))
                {
                    return Api.Json(new { status = "INVALID_REQUEST" });
                }
                var seeded = state.Seed.TimeZones.FirstOrDefault(z => Geo.IsInRing(point, z.Area));
                if (seeded == null)
                {
                    return Api.Json(new { status = "ZERO_RESULTS" });
                }
                var zone = TimeZoneInfo.FindSystemTimeZoneById(seeded.TimeZoneID);
                var at = DateTimeOffset.FromUnixTimeSeconds(seconds);
                var daylight = zone.IsDaylightSavingTime(at);
                var rawOffset = zone.BaseUtcOffset.TotalSeconds;
                return Api.Json(new
                {
                    dstOffset = zone.GetUtcOffset(at).TotalSeconds - rawOffset,
                    rawOffset,
                    status = "OK",
                    timeZoneId = zone.Id,
                    timeZoneName = daylight ? zone.DaylightName : zone.StandardName
                });
            });

            // The booking system's own address lookup: the nearest seeded place.
            Api.Call<GEOLocation, GoogleLocation>(app, state, "/{group}/api/CustomerApp/LatLongToAddress", (request, _, __) =>
            {
                var place = request.Data == null ? null : state.NearestPlace(request.Data.Latitude, request.Data.Longitude);
                if (place == null)
                {
                    return Api.Fail<GoogleLocation>("No address is known for this location.");
                }
                return Api.Ok(new GoogleLocation { Address = place.Address, PlaceID = place.PlaceID });
            });

            // Venue search: seeded venues within radius metres of ll whose name holds the query.
            app.MapGet("/v2/venues/search", (HttpContext context) =>
            {
                var query = context.Request.Query;
                var point = Point(query["ll"]);
                int radius;
                if (point == null || !int.TryParse(query["radius"], out radius))
                {
                    return Api.Json(new { meta = new { code = 400 }, response = new { } });
                }
                string term = query["query"];
                var venues = state.Seed.Venues
                    .Where(v => Geo.DistanceMetres(point, v.Address.GEOLocation) <= radius)
                    .Where(v => string.IsNullOrEmpty(term) || v.Name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(v => new
                    {
                        id = v.ID,
                        name = v.Name,
                        location = new
                        {
                            address = v.Address.StreetAddress,
                            lat = v.Address.GEOLocation.Latitude,
                            lng = v.Address.GEOLocation.Longitude,
                            postalCode = v.Address.PostCode,
                            city = v.Address.Locality1,
                            state = v.Address.AdminLevel2,
                            country = v.Address.Country,
                            // A venue known only by its point (a park, a square) has no address lines.
                            formattedAddress = v.Address.StreetName == null ? null : new[] { v.Address.StreetAddress, v.Address.Locality1 + " " + v.Address.AdminLevel2 + " " + v.Address.PostCode, v.Address.Country }
                        }
                    });
                // Fields a venue lacks are left out, as the venue service leaves them out.
                return Api.Json(new { meta = new { code = 200 }, response = new { venues = venues.ToList() } },
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            });
        }

        /// <summary>"lat,lng" as the services write it; null when it is not that.</summary>
        private static GEOLocation Point(string text)
        {
            var parts = (text ?? "").Split(',');
            double latitude, longitude;
            if (parts.Length != 2
                || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
            {
                return null;
            }
            return new GEOLocation(latitude, longitude);
        }

        private static object Component(string name, params string[] types)
        {
            // Here short_name always repeats long_name, while the map service gives short forms
            // where it has them, such as a state or country code.
            return string.IsNullOrEmpty(name) ? null : new { long_name = name, short_name = name, types };
        }
    }
}
