// Part of the backend stand-in (see Program.cs): api/Booking/, api/CustomerApp/ServiceRequest, GetNearbyVehicles, GetPaymentGatewaySettings, api/AppSession/GetRemarks.
// Its own route POST /stand-in/bookings/{id}/status/{status} (under /home for the home system's bookings)
// moves a booking on (tests and manual runs only).

using System.Net;
using FenvaDor.CreditCardRegistration.Dalvarix;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using Newtonsoft.Json;

namespace Backend
{
    public static class BookingRoutes
    {
        private const string NotFound = "The booking was not found.";

        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<CreateBookingRequestData, CreateBookingResponseData>(app, state, "/{group}/api/Booking/Create", (request, customer, _) =>
            {
                var stored = state.AddBooking(customer.Customer.CustomerID, request.Data.Booking);
                return Api.Ok(new CreateBookingResponseData { Booking = stored.Booking });
            });

            Api.Call<ServiceEstimateRequestData, ServiceEstimateResponseData>(app, state, "/{group}/api/Booking/GetServiceEstimate", (request, _, __) =>
            {
                var booking = request.Data.Booking;
                var destination = booking.Destination?.Address?.GEOLocation;
                if (destination == null || (destination.Latitude == 0 && destination.Longitude == 0))
                {
                    return Api.Ok(new ServiceEstimateResponseData { IsEstimationProvided = false });
                }
                var tariff = state.Seed.Tariffs.FirstOrDefault(t => t.FleetID == booking.Fleet?.Identifier && t.CarTypeID == booking.CarType?.Identifier);
                if (tariff == null)
                {
                    return Api.Fail<ServiceEstimateResponseData>("No tariff is known for this fleet and car type.");
                }
                var route = new[] { booking.Pickup.Address.GEOLocation }
                    .Concat((booking.ExtraStops ?? new BookingLocation[0]).Where(s => s?.Address?.GEOLocation != null).Select(s => s.Address.GEOLocation))
                    .Concat(new[] { destination }).ToList();
                var km = (decimal)route.Zip(route.Skip(1), Geo.DistanceMetres).Sum() / 1000;
                var excTolls = Math.Round(tariff.Flagfall + tariff.PerKm * km, 2);
                return Api.Ok(new ServiceEstimateResponseData
                {
                    IsEstimationProvided = true,
                    ExcTolls = excTolls,
                    IncTolls = Math.Round(excTolls + tariff.TollsPerKm * km, 2),
                    CurrencySymbol = tariff.CurrencySymbol
                });
            });

            Api.Call<CancelBookingRequestData, CancelBookingResponseData>(app, state, "/{group}/api/Booking/{id}/Cancel", (request, customer, context) =>
            {
                var stored = state.FindBooking(customer.Customer.CustomerID, (string)context.Request.RouteValues["id"]);
                if (stored == null)
                {
                    return Api.Fail<CancelBookingResponseData>(NotFound);
                }
                if (!IsOpen(stored.Booking))
                {
                    return Api.Fail<CancelBookingResponseData>("The booking can no longer be cancelled.");
                }
                state.SetStatus(stored, DispatchStatus.Cancelled);
                return Api.Ok(new CancelBookingResponseData { BookingStatus = state.StatusOf(stored) });
            });

            Api.Call<UpdateBookingRequestData, UpdateBookingResponseData>(app, state, "/{group}/api/Booking/{id}/Update", (request, customer, context) =>
            {
                var stored = state.FindBooking(customer.Customer.CustomerID, (string)context.Request.RouteValues["id"]);
                if (stored == null)
                {
                    return Api.Fail<UpdateBookingResponseData>(NotFound);
                }
                if (!IsOpen(stored.Booking))
                {
                    return Api.Fail<UpdateBookingResponseData>("The booking can no longer be changed.");
                }
                var booking = stored.Booking;
                booking.Tip = request.Data.Tip;
                booking.IsPreferredService = request.Data.IsPreferredService;
                booking.Pickup.Remark = request.Data.PickupRemarks;
                if (request.Data.Price != null)
                {
                    booking.Price.Type = request.Data.Price.Type;
                    booking.Price.Amount = request.Data.Price.Amount;
                }
                return Api.Ok(new UpdateBookingResponseData { BookingStatus = state.StatusOf(stored) });
            });

            Api.Call<TripRatingRequestData, MessageResponse>(app, state, "/{group}/api/Booking/{id}/RateTrip", (request, customer, context) =>
            {
                var stored = state.FindBooking(customer.Customer.CustomerID, (string)context.Request.RouteValues["id"]);
                if (stored == null)
                {
                    return Api.Fail<MessageResponse>(NotFound);
                }
                if (stored.Booking.Status != DispatchStatus.Completed)
                {
                    return Api.Fail<MessageResponse>("Only a completed trip can be rated.");
                }
                stored.Rating = request.Data.Rating;
                stored.RatingComments = request.Data.Comments;
                stored.Booking.DriverRatingSubmitted = true;
                return Api.Ok(new MessageResponse { message = "Thank you for rating your trip.", ResponseStatus = HttpStatusCode.OK });
            });

            Api.Call<List<BookingIdentifier>, List<BookingStatus>>(app, state, "/{group}/api/Booking/GetStatusUpdateForBookings", (request, customer, _) =>
            {
                return Api.Ok((request.Data ?? new List<BookingIdentifier>())
                    .Select(i => state.FindBooking(customer.Customer.CustomerID, i?.Identifier))
                    .Where(b => b != null).Select(state.StatusOf).ToList());
            });

            Api.Call<object, BookingStatus>(app, state, "/{group}/api/Booking/{id}/Status", (request, customer, context) =>
            {
                var stored = state.FindBooking(customer.Customer.CustomerID, (string)context.Request.RouteValues["id"]);
                return stored == null ? Api.Fail<BookingStatus>(NotFound) : Api.Ok(state.StatusOf(stored));
            });

            Api.Call<BookingHistoryRequest, List<Booking>>(app, state, "/{group}/api/Booking/GetBookingHistory", (request, customer, _) =>
            {
                var from = request.Data?.FromBookingCreatedDateUTC ?? DateTime.MinValue;
                return Api.Ok(state.Bookings.Where(b => b.CustomerID == customer.Customer.CustomerID && b.Booking.CreatedDateUTC >= from)
                    .Select(b => b.Booking).ToList());
            });

            Api.Call<ServiceRequestData, ServiceResponseData>(app, state, "/{group}/api/CustomerApp/ServiceRequest", (request, _, __) =>
            {
                var data = request.Data;
                var home = state.Home.Seed.HomeSystem;
                // Outside the home system's boundary the global system serves the location.
                var isRoaming = !Geo.IsInRing(data.PickupLocation, home.Boundary);
                var seed = (isRoaming ? state.Global : state.Home).Seed;
                var isServiced = Geo.IsInRing(data.PickupLocation, seed.HomeSystem.ServiceArea);
                return Api.Ok(new ServiceResponseData
                {
                    HomeURL = state.Home.SystemUrl,
                    RoamingURL = isRoaming ? state.Global.SystemUrl : null,
                    HomeSystemCityName = home.City,
                    IsRoaming = isRoaming,
                    IsServiced = isServiced,
                    ServiceFailureMessage = isServiced ? null : "Taxis can't be booked from this location.",
                    Location = new GEOLocation(data.PickupLocation.Latitude, data.PickupLocation.Longitude),
                    FleetSettings = BackendState.Stamped(seed.FleetSettings, data.FleetSettingsDataStamp),
                    PaymentGateways = BackendState.Stamped(seed.PaymentGateways.Select(g => GatewaySettings(state, g)).ToList(), data.PaymentGatewaysDataStamp, seed.PaymentGateways),
                    ServiceSettings = BackendState.Stamped(seed.ServiceSettings, data.ServiceSettingsDataStamp),
                    Tips = BackendState.Stamped(seed.Tips, data.TipsDataStamp),
                    ServiceAreaBoundaries = BackendState.Stamped(seed.HomeSystem.ServiceArea, data.ServiceAreaBoundaryDataStamp),
                    RoamingSystemBoundaries = BackendState.Stamped(seed.HomeSystem.Boundary, data.RoamingBoundariesDataStamp)
                });
            }, open: true);

            Api.Call<GetNearbyVehiclesRequestData, GetNearbyVehiclesResponseData>(app, state, "/{group}/api/CustomerApp/GetNearbyVehicles", (request, _, __) =>
            {
                var data = request.Data;
                var nearby = state.Seed.Vehicles
                    .Where(v => v.Vehicle.System.Identifier == data.Fleet?.Identifier && v.Vehicle.CarType.Identifier == data.CarType?.Identifier)
                    .Select(v => new { v.Vehicle, Metres = Geo.DistanceMetres(data.GEOLocation, v.Vehicle.GEOLocation) })
                    .Where(v => v.Metres <= state.Seed.NearbyVehicleRadiusMetres)
                    .OrderBy(v => v.Metres).ToList();
                var vehicles = nearby.Select(v =>
                {
                    var vehicle = JsonConvert.DeserializeObject<VehicleDetails>(JsonConvert.SerializeObject(v.Vehicle));
                    vehicle.VehicleETAInMinutes = Math.Round(v.Metres / 1000 / state.Seed.VehicleSpeedKmh * 60, 1);
                    return vehicle;
                }).ToList();
                return Api.Ok(new GetNearbyVehiclesResponseData
                {
                    Vehicles = vehicles,
                    NearestVehicleInMinutes = vehicles.Any() ? vehicles[0].VehicleETAInMinutes.Value : 0
                });
            }, open: true);

            Api.Call<GetPaymentGatewaySettingsRequestData, GetPaymentGatewaySettingsResponseData>(app, state, "/{group}/api/CustomerApp/GetPaymentGatewaySettings", (request, _, __) =>
            {
                var gateway = state.Seed.PaymentGateways.FirstOrDefault(g => g.Identifier == request.Data?.Identifier);
                return Api.Ok(new GetPaymentGatewaySettingsResponseData { Settings = gateway == null ? null : GatewaySettings(state, gateway) });
            });

            Api.Call<RemarksRequestData, RemarksResponseData>(app, state, "/{group}/api/AppSession/GetRemarks", (request, _, __) =>
            {
                return Api.Ok(new RemarksResponseData { Remarks = BackendState.Stamped(state.Seed.Remarks, request.Data?.DataStamp) });
            });

            app.MapPost("/stand-in/bookings/{id}/status/{status}", (string id, DispatchStatus status) =>
            {
                lock (state.Home)
                {
                    var stored = state.Bookings.FirstOrDefault(b => b.Booking.Identifier.Identifier == id);
                    if (stored == null)
                    {
                        return Results.NotFound();
                    }
                    state.SetStatus(stored, status);
                    return Api.Json(state.StatusOf(stored));
                }
            });
        }

        private static bool IsOpen(Booking booking)
        {
            return booking.Status == DispatchStatus.Pending || booking.Status == DispatchStatus.Accepted || booking.Status == DispatchStatus.Dispatched;
        }

        /// <summary>
        /// A copy of the seeded gateway whose Url is the stand-in's gateway, encrypted as the app
        /// expects it.
        /// </summary>
        private static PaymentGatewaySettings GatewaySettings(BackendState state, PaymentGatewaySettings seeded)
        {
            var settings = JsonConvert.DeserializeObject<PaymentGatewaySettings>(JsonConvert.SerializeObject(seeded));
            settings.Url = new FenvaDor.Droid.EncryptionLogic().Encrypt(state.BaseUrl + "/gateway");
            return settings;
        }
    }
}
