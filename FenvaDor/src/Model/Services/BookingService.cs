/*
 * Sends booking and service requests from the app to the booking server and returns the typed
 * server response, or null when a call fails in a handled way. Each method follows the same path.
 * It builds an envelope with Utils.CreateAppRequest from a location, fills its Data, and creates a
 * RestClient typed for that request and response. The client gets a base URL from the
 * Device.Instance singleton, the system group, an api path and an optional identifier segment. It
 * then calls ProcessRequest with an HTTP verb and an action name. If Utils.CheckResponseHeader
 * returns true, the identical request is sent exactly once more and that second response is
 * returned instead.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

using MobileCommunications;
using MobileCommunications.Constants;

using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.CreditCardRegistration.Dalvarix;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using FenvaDor.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms;

using MelbeMex.RetryProfiles;

using Device = FenvaDor.Singletons.Device;


namespace FenvaDor.Model.Services {

    /// <summary>
    /// Holds no fields, so calls share no state with each other. Each method builds its own request
    /// and client, and reads only the Device.Instance singleton.
    /// </summary>
    public class BookingService : IBookingsService {
        /// <summary>
        /// Posts a new booking and its requested date type to the "Create" action under
        /// api/Booking/. It returns the first or resent response, or null after a timeout. Any
        /// exception other than TimeoutException propagates to the caller.
        /// </summary>
        public async Task<AppResponse<CreateBookingResponseData>> CreateBooking (Booking booking, BookingDateType dateType, GEOStatus pickupLocation,
                                                                                 Action<Exception> callback, string url = "") {
            try {
                // The pickup location goes into the envelope built by Utils, and the booking
                // itself is set as Data just after.
                var request = Utils.CreateAppRequest<CreateBookingRequestData> (pickupLocation);
                request.Data = new CreateBookingRequestData {
                    Booking = booking,
                    RequestedDateType = dateType
                };

                // An empty or whitespace-only url falls back to the default host, so both the ""
                // default and "  " resolve to DefaultHostURL.
                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                // The client is always constructed with DefaultHostURL, while the resolved url is
                // handed to ProcessRequest separately. The trailing "" means no identifier segment
                // is added to the api path.
                var service = new RestClient<AppRequest<CreateBookingRequestData>, AppResponse<CreateBookingResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                            Device.Instance.SystemGroup, 
                                                                                                                            "api/Booking/", "");
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Create");
                // The header is read null-safely, so a null response passes a null header to the
                // check. When the check returns true, the same request object is resent once.
                // There is no loop, so at most two requests are made.
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Create");
                }

                return response;
            } catch ( TimeoutException ) {
                // BeginInvokeOnMainThread only schedules the alert and does not wait for it. The
                // method therefore falls through and returns null right away, while the
                // "DisplayUserAlert" subscriber shows the message later on the UI thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread (
                    () => {
                        MessagingCenter.Send (new AlertMessageDetails {
                                Header = "Booking",
                                Message = "The Booking was not created. Please try again."
                            }, "DisplayUserAlert");
                    }
                );
            }

            // Reached only after a caught timeout, so callers must treat null as "not created".
            return null;
        }


        /// <summary>
        /// Posts a booking summary to "GetServiceEstimate" and returns the estimate. Cancellation
        /// through tokenSource yields null with no alert. A timeout yields null plus a user alert.
        /// </summary>
        public async Task<AppResponse<ServiceEstimateResponseData>> FareEstimate (GEOStatus pickupLocation, BookingSummary booking, BookingDateType bookmingDateType,
                                                                                  Action<Exception> callback, CancellationTokenSource tokenSource, string url = "",
                                                                                  bool callSync = false, Action<AppResponse<RemarksResponseData>> syncCallback = null) {
            try {
                var request = Utils.CreateAppRequest<ServiceEstimateRequestData> (pickupLocation);
                request.Data = new ServiceEstimateRequestData {
                    RequestedDateType = bookmingDateType,
                    Booking = booking
                };

                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest<ServiceEstimateRequestData>, AppResponse<ServiceEstimateResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                                Device.Instance.SystemGroup, 
                                                                                                                                "api/Booking/", "");
                // The two one-millisecond delays act as cancellation checkpoints, because
                // ProcessRequest is not given the token. If tokenSource is cancelled before the
                // call, or while the request is in flight, the next Delay throws
                // TaskCanceledException. In the second case the received response is discarded.
                await Task.Delay (1, tokenSource.Token);
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetServiceEstimate");
                await Task.Delay (1, tokenSource.Token);
                // Runs only after the second checkpoint has passed, so a cancellation noticed
                // there skips both the header check and the resend.
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetServiceEstimate");
                }

                return response;
            } catch ( TimeoutException ) {
                Xamarin.Forms.Device.BeginInvokeOnMainThread (
                    () => {
                        MessagingCenter.Send (new AlertMessageDetails {
                            Header = "Fare Estimate",
                            Message = "The Fare Estimate could not be retrieved. Please try again."
                        }, "DisplayUserAlert");
                    }
                );
            } catch ( TaskCanceledException ) {
                /// Do Nothing
            }

            return null;
        }


        /// <summary>
        /// Asks the server which service data applies at the pickup location. It sends the data
        /// stamps of whatever ServiceResponseData is already cached on Device.Instance. When
        /// nothing is cached, the ?. chains make every stamp and LastRoamingSystemID null.
        /// </summary>
        public async Task<AppResponse<ServiceResponseData>> CheckServiceAvailability (GEOStatus pickupLocation, Action<Exception> callback, string url = "") {
            try {
                var model = new ServiceRequestData {
                    PickupLocation = pickupLocation,
                    PaymentGatewaysDataStamp = Device.Instance.ServiceResponseData?.PaymentGateways?.DataStamp,
                    ServiceSettingsDataStamp = Device.Instance.ServiceResponseData?.ServiceSettings?.DataStamp,
                    FleetSettingsDataStamp = Device.Instance.ServiceResponseData?.FleetSettings?.DataStamp,
                    TipsDataStamp = Device.Instance.ServiceResponseData?.Tips?.DataStamp,
                    ServiceAreaBoundaryDataStamp = Device.Instance.ServiceResponseData?.ServiceAreaBoundaries?.DataStamp,
                    RoamingBoundariesDataStamp = Device.Instance.ServiceResponseData?.RoamingSystemBoundaries?.DataStamp,
                    LastRoamingSystemID = Device.Instance.ServiceResponseData?.RoamingSystemID
                };

                var request = Utils.CreateAppRequest<ServiceRequestData> (pickupLocation);
                request.Data = model;
                // AppDetails and GroupDetails are set on the same model object after it becomes
                // Data, so they travel in the one request body.
                request.Data.AppDetails = Utils.CreateAppDetails();
                request.Data.GroupDetails = Utils.GetSystemGroupDetails();

                var service = new RestClient<AppRequest<ServiceRequestData>, AppResponse<ServiceResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                Device.Instance.SystemGroup, 
                                                                                                                "api/CustomerApp/", "");
                // Only this call passes an explicit retry profile to ProcessRequest. It is
                // separate from the single header-driven resend below. It always targets
                // DefaultHostURL, whatever url holds.
                var response = await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "ServiceRequest", 
                                                            new IndefiniteRetryProfile(99));
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "ServiceRequest", 
                                                            new IndefiniteRetryProfile(99));
                }

                return response;
            } catch ( Exception ex ) {
                SimpleIoc.Default.GetInstance<ICrashManager> ().ReportEvent (ex, "CheckServiceAvailability error");
            }

            return null;
        }


        /// <summary>
        /// Posts a fleet and car type filter to "GetNearbyVehicles". The pickup location is used
        /// twice: once in the envelope and once as GEOLocation in the data.
        /// </summary>
        public async Task<AppResponse<GetNearbyVehiclesResponseData>> GetNearbyVehicles (GEOStatus pickupLocation, NameIdentifierPair fleet, NameIdentifierPair carType,
                                                                                         Action<Exception> callback, CancellationTokenSource tokenSource, string url = "",
                                                                                         Action<AppResponse<GetNearbyVehiclesResponseData>> syncCallback = null) {
            try {
                var request = Utils.CreateAppRequest<GetNearbyVehiclesRequestData> (pickupLocation);
                request.Data = new GetNearbyVehiclesRequestData {
                    Fleet = fleet,
                    CarType = carType,
                    GEOLocation = pickupLocation
                };

                // Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a url made only of spaces
                // is passed through unchanged instead of falling back to DefaultHostURL.
                if (string.IsNullOrEmpty(url)) {
                    url = Device.Instance.DefaultHostURL;
                }
                var service = new RestClient<AppRequest<GetNearbyVehiclesRequestData>, AppResponse<GetNearbyVehiclesResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                                    Device.Instance.SystemGroup, 
                                                                                                                                    "api/CustomerApp/", "");
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetNearbyVehicles");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetNearbyVehicles");
                }

                return response;
            } catch ( TimeoutException ) {
            } catch ( OperationCanceledException ) {
            } catch ( Exception ) {
            }

            return null;
        }


        /// <summary>
        /// Cancels one booking with a PUT to "Cancel". The booking's Identifier string becomes the
        /// client's identifier segment. A null identifier throws NullReferenceException, which is
        /// not caught here.
        /// </summary>
        public async Task<AppResponse<CancelBookingResponseData>> CancelBooking (GEOStatus pickupLocation, BookingIdentifier identifier,
                                                                                 Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<CancelBookingRequestData> (pickupLocation);

                request.Data = new CancelBookingRequestData {
                    Identifier = identifier
                };

                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest<CancelBookingRequestData>, AppResponse<CancelBookingResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                            Device.Instance.SystemGroup, 
                                                                                                                            "api/Booking/", identifier.Identifier);
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Cancel");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Cancel");
                }

                return response;
            } catch ( TimeoutException ) {
                // The alert names the booking by UserBookingReference. For example, a reference of
                // 1234 gives "The Booking 1234 could not be cancelled. Please try again."
                Xamarin.Forms.Device.BeginInvokeOnMainThread (
                    () => {
                        var details = new AlertMessageDetails {
                            Header = "Cancel Booking",
                            Message = string.Format("The Booking {0} could not be cancelled. Please try again.", identifier.UserBookingReference)
                        };
                        MessagingCenter.Send (details, "DisplayUserAlert");
                    }
                );
            }

            return null;
        }


        /// <summary>
        /// Posts a list of booking identifiers to "GetStatusUpdateForBookings" and returns a status
        /// for each.
        /// </summary>
        public async Task<AppResponse<List<BookingStatus>>> GetBookingStatus (GEOStatus currentLocation, List<BookingIdentifier> bookings, Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<List<BookingIdentifier>> (currentLocation);
                // Without a login session token no request is made and null is returned at once. A
                // caller cannot tell this from a timeout by the return value alone.
                if (string.IsNullOrWhiteSpace(request.Header.LoginSessionToken)) {
                    return null;
                }

                request.Data = bookings;

                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest<List<BookingIdentifier>>, AppResponse<List<BookingStatus>>> (Device.Instance.DefaultHostURL, 
                                                                                                                      Device.Instance.SystemGroup, 
                                                                                                                      "api/Booking/", "");
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetStatusUpdateForBookings");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetStatusUpdateForBookings");
                }

                return response;
            } catch ( TimeoutException ) {
                string failedBookings = "";
                foreach ( var b in bookings ) {
                    failedBookings += b + ",";
                }
            }

            return null;
        }


        /// <summary>
        /// Sends the bare envelope with no Data, via a PUT to "Status". The booking id is passed to
        /// the client as the identifier segment.
        /// </summary>
        public async Task<AppResponse<BookingStatus>> GetSingleBookingStatus (GEOStatus currentLocation, string bookingID, Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<AppRequest> (currentLocation);
                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest, AppResponse<BookingStatus>> (
                                  Device.Instance.DefaultHostURL, Device.Instance.SystemGroup,
                                  "api/Booking/", bookingID
                              );
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Status");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Status");
                }

                return response;
            } catch ( TimeoutException ) {
            }
            return null;
        }

        /// <summary>
        /// Fetches remarks newer than the given data stamp from api/AppSession/. There is no try
        /// block, so a TimeoutException or any other exception propagates to the caller instead of
        /// becoming null.
        /// </summary>
        public async Task<AppResponse<RemarksResponseData>> GetRemarks (GEOStatus currentLocation, string remarkDataStamp, Action<Exception> callback, string url = "") {
            var request = Utils.CreateAppRequest<RemarksRequestData> (currentLocation);
            request.Data = new RemarksRequestData {
                DataStamp = remarkDataStamp
            };

            if (string.IsNullOrWhiteSpace(url)) {
                url = Device.Instance.DefaultHostURL;
            }

            var service = new RestClient<AppRequest<RemarksRequestData>, AppResponse<RemarksResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                            Device.Instance.SystemGroup, 
                                                                                                            "api/AppSession/", "");
            var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetRemarks");
            if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetRemarks");
            }

            return response;
        }


        /// <summary>
        /// Posts to "GetBookingHistory" for bookings created from startDateTime onward. A null
        /// startDateTime is sent as a null FromBookingCreatedDateUTC.
        /// </summary>
        public async Task<AppResponse<List<Booking>>> GetBookingsHistory (GEOStatus location, DateTime? startDateTime, Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<BookingHistoryRequest> (location);

                request.Data = new BookingHistoryRequest {
                    FromBookingCreatedDateUTC = startDateTime
                };

                if (string.IsNullOrWhiteSpace(url)) {
                    // Unlike the other methods, this one falls back to HomeSystemURL and
                    // constructs its client with HomeSystemURL instead of DefaultHostURL.
                    url = Device.Instance.HomeSystemURL;
                }

                var service = new RestClient<AppRequest<BookingHistoryRequest>, AppResponse<List<Booking>>> (
                                  Device.Instance.HomeSystemURL, Device.Instance.SystemGroup,
                                  "api/Booking/", ""
                              );
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetBookingHistory");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetBookingHistory");
                }

                return response;
            } catch ( TimeoutException ) {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(
                    () => {
                        MessagingCenter.Send(new AlertMessageDetails {
                            Header = "Booking History",
                            Message = "Your Bookings History could not be retrieved at this time. alteVan will attempt to retirve them the next time you re-start the App and you do not need to do anything."
                        }, "DisplayUserAlert");
                    }
                );
            }

            return null;
        }


        /// <summary>
        /// Rates a finished trip with a PUT to "RateTrip", using the booking's Identifier string as
        /// the identifier segment.
        /// </summary>
        public async Task<AppResponse<MessageResponse>> RateBooking (GEOStatus location, TripRatingRequestData rating, Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<TripRatingRequestData> (location);
                // Only Identifier, Rating and Comments are copied into a fresh object, so any
                // other values set on the caller's rating object are not sent.
                request.Data = new TripRatingRequestData {
                    Identifier = rating.Identifier,
                    Rating = rating.Rating,
                    Comments = rating.Comments
                };

                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                var service = new RestClient<AppRequest<TripRatingRequestData>, AppResponse<MessageResponse>> (Device.Instance.DefaultHostURL, 
                                                                                                               Device.Instance.SystemGroup, 
                                                                                                               "api/Booking/", rating.Identifier.Identifier);
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "RateTrip");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "RateTrip");
                }

                return response;
            } catch ( TimeoutException ) {
                Xamarin.Forms.Device.BeginInvokeOnMainThread (
                    () => {
                        var details = new AlertMessageDetails {
                            Header = "Rate Booking",
                            Message = string.Format("The attempt to rate the driver for booking {0} could not be completed. Please try again later.", rating.Identifier.UserBookingReference)
                        };
                        MessagingCenter.Send (details, "DisplayUserAlert");
                    }
                );
            }

            return null;
        }


        /// <summary>
        /// Changes tip, preferred-service flag, pickup remark and optionally a bid price on an
        /// existing booking, via a PUT to "Update". A null details or details.Pickup throws
        /// NullReferenceException, which the timeout handler does not catch.
        /// </summary>
        public async Task<AppResponse<UpdateBookingResponseData>> UpdateBooking (GEOStatus location, BookingIdentifier identifier, BookingDetails details, Action<Exception> callback, string url = "") {
            try {
                var request = Utils.CreateAppRequest<UpdateBookingRequestData> (location);
                request.Data = new UpdateBookingRequestData {
                    Identifier = identifier,
                    Tip = details.Tip,
                    IsPreferredService = details.IsPreferredService,
                    PickupRemarks = details.Pickup.Remark
                };

                // A price is sent only when it is a Bid with an amount above zero. For example, an
                // Amount of 12.5 with Type Bid sends a new BookingPrice of 12.5 Bid. An amount of
                // 0, or any non-Bid type, leaves Price unset in the request.
                if (details.Price?.Amount != null) {
                    if (details.Price.Amount.Value > 0 && (details.Price.Type == BookingPriceType.Bid)) {
                        request.Data.Price = new BookingPrice {
                            Amount = details.Price.Amount,
                            Type = BookingPriceType.Bid
                        };
                    }
                }

                if (string.IsNullOrWhiteSpace(url)) {
                    url = Device.Instance.DefaultHostURL;
                }

                // The booking's Identifier string is the client's identifier segment, so a null
                // identifier fails here before any request is sent.
                var service = new RestClient<AppRequest<UpdateBookingRequestData>, AppResponse<UpdateBookingResponseData>> (Device.Instance.DefaultHostURL, 
                                                                                                                            Device.Instance.SystemGroup, 
                                                                                                                            "api/Booking/", identifier.Identifier);
                var response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Update");
                if (await Utils.CheckResponseHeader(response?.Header, callback, request)) {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.PUT, request, "Update");
                }

                return response;
            } catch ( TimeoutException ) {
                // The alert quotes the booking's UserBookingReference, and the method then returns
                // null.
                Xamarin.Forms.Device.BeginInvokeOnMainThread (
                    () => {
                        var alertMsg = new AlertMessageDetails {
                            Header = "Update Booking",
                            Message = string.Format("The attempt to update the Booking {0} could not be completed. Please try again later.", identifier.UserBookingReference)
                        };
                        MessagingCenter.Send (alertMsg, "DisplayUserAlert");
                    }
                );
            }

            return null;
        }
    }
}
