// Part of the backend stand-in (see Program.cs): host request, host and app configuration, operator contacts, app rating, terms, share-app details, driver photo, ride-pay booking, rating status.

using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp;

namespace Backend
{
    public static class AppRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<HomeDetails, HostResponseData>(app, state, "/{group}/api/CustomerApp/HostRequest", (request, _, __) =>
            {
                if (!IsHomeSystem(state, request.Data?.GroupDetails))
                {
                    return Api.Fail<HostResponseData>("Home system " + request.Data?.GroupDetails?.HomeSystemID + " is not known.");
                }
                return Api.Ok(new HostResponseData { HomeSystemURL = state.Home.SystemUrl, HomeSystemBoundaries = BackendState.Stamped(state.Home.Seed.HomeSystem.Boundary, null) });
            }, open: true);

            Api.Call<DataStampRequestData, GetHostConfigurationResponseData>(app, state, "/{group}/api/CustomerApp/GetHostConfiguration", (request, _, __) =>
                Api.Ok(new GetHostConfigurationResponseData { Fleets = BackendState.Stamped(state.Seed.Fleets, request.Data?.DataStamp), HostSettings = state.Seed.HostSettings }), open: true);

            Api.Call<HomeDetails, ConfigurationResponseData>(app, state, "/{group}/api/CustomerApp/AppConfiguration", (request, _, __) =>
            {
                if (!IsHomeSystem(state, request.Data?.GroupDetails))
                {
                    return Api.Fail<ConfigurationResponseData>("Home system " + request.Data?.GroupDetails?.HomeSystemID + " is not known.");
                }
                return Api.Ok(state.Seed.HomeSystemConfiguration);
            }, open: true);

            Api.Call<DataStampRequestData, GetServiceProviderDetailsResponseData>(app, state, "/{group}/api/AppSession/GetServiceProviderDetails", (request, _, __) =>
                Api.Ok(new GetServiceProviderDetailsResponseData { ServiceProviders = BackendState.Stamped(state.Seed.ServiceProviders, request.Data?.DataStamp) }), open: true);

            Api.Call<AppRatingRequestData, CreateAppRatingResponseData>(app, state, "/{group}/api/AppSession/RateApp", (request, customer, __) =>
            {
                if (request.Data == null || request.Data.Rating < 1 || request.Data.Rating > 5)
                {
                    return Api.Fail<CreateAppRatingResponseData>("A rating is from 1 to 5.");
                }
                state.AppRatings.Add(new AppRating { CustomerID = customer.Customer.CustomerID, Rating = request.Data.Rating, Comments = request.Data.Comments });
                return Api.Ok(new CreateAppRatingResponseData());
            });

            Api.Call<object, AcceptTAndCResponseData>(app, state, "/{group}/api/AppSession/AcceptTermsAndConditions", (request, customer, __) =>
            {
                customer.Customer.TAndCAccepted = true;
                return Api.Ok(new AcceptTAndCResponseData());
            });

            Api.Call<ShareAppSettingsRequestData, ShareAppSettingsResponseData>(app, state, "/{group}/api/AppSession/GetShareAppDetails", (request, customer, __) =>
            {
                if (!IsHomeSystem(state, request.Data?.GroupDetails))
                {
                    return Api.Fail<ShareAppSettingsResponseData>("Home system " + request.Data?.GroupDetails?.HomeSystemID + " is not known.");
                }
                return Api.Ok(new ShareAppSettingsResponseData());
            });

            MapBookingExtras(app, state);
        }

        /// <summary>
        /// The booking calls BookingManager makes with its own HttpClient: the driver's photo (its
        /// bytes, not JSON), a ride-pay booking and which bookings have been rated.
        /// </summary>
        private static void MapBookingExtras(IEndpointRouteBuilder app, BackendState state)
        {
            app.MapPost("/{group}/api/Booking/{id}/GetBookingDriverPhoto", async (HttpContext context, string id) =>
            {
                var request = await Api.ReadJson<AppRequest<GetBookingDriverPhotoRequestData>>(context);
                lock (state.Home)
                {
                    if (state.CustomerForToken(request?.Header?.LoginSessionToken) == null)
                    {
                        return Results.Unauthorized();
                    }
                    string photo;
                    if (request.Data?.Identifier?.Identifier != id || request.Data.DriverIdentifier == null || !state.Seed.DriverPhotos.TryGetValue(request.Data.DriverIdentifier, out photo))
                    {
                        return Results.NotFound();
                    }
                    return Results.Bytes(Convert.FromBase64String(photo), "image/jpeg");
                }
            });

            Api.Call<CreateRidePayBookingRequestData, CreateRidePayBookingResponse>(app, state, "/{group}/api/Booking/CreateRidePayBooking", (request, customer, __) =>
            {
                var data = request.Data;
                if (string.IsNullOrWhiteSpace(data?.CarInfo) || string.IsNullOrWhiteSpace(data.Card?.Identifier))
                {
                    return Api.Fail<CreateRidePayBookingResponse>("The car and the card are required.");
                }
                if (!string.IsNullOrWhiteSpace(data.PromoCode) && !PromotionRoutes.IsActiveBookingCode(state, data.PromoCode))
                {
                    return Api.Fail<CreateRidePayBookingResponse>("The promo code " + data.PromoCode + " is not valid.");
                }
                state.RidePayBookings.Add(new RidePayBooking { CustomerID = customer.Customer.CustomerID, CarInfo = data.CarInfo, CardIdentifier = data.Card.Identifier, PromoCode = data.PromoCode });
                return Api.Ok(new CreateRidePayBookingResponse());
            });

            Api.Call<List<BookingIdentifier>, List<BookingRatingStatus>>(app, state, "/{group}/api/Booking/GetBookingRatingStatus", (request, customer, __) =>
                Api.Ok((request.Data ?? new List<BookingIdentifier>()).Select(b => new BookingRatingStatus { Identifier = b.Identifier, RatingSummitted = state.Bookings.Any(stored => stored.Booking.Identifier.Identifier == b.Identifier && stored.Rating != null) }).ToList()));
        }

        private static bool IsHomeSystem(BackendState state, SystemGroupDetails group)
        {
            return group?.HomeSystemID == state.Home.Seed.HomeSystem.SystemID;
        }
    }
}
