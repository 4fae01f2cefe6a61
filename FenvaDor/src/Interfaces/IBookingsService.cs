/*
 * Declares booking operations against the server: creating, updating, cancelling and rating
 * bookings, checking service availability, reading single or batched booking status, nearby
 * vehicles, remarks, fare estimates and booking history. Each call is asynchronous, returns an
 * AppResponse around a typed payload, and takes a GEOStatus, an exception callback and an optional
 * URL that defaults to empty.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;

using FenvaDor.Model.Entities;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Responses;
using FenvaDor.Model.Common;
using FenvaDor.Model.Requests;
using FenvaDor.CreditCardRegistration.Dalvarix;

using System.Threading;
namespace FenvaDor.Interfaces
{
    public interface IBookingsService
    {
        /// <summary>
        /// dateType tells whether the booking time is UTC, local, or next available.
        /// </summary>
        Task<AppResponse<CreateBookingResponseData>> CreateBooking(Booking booking, BookingDateType dateType, GEOStatus pickupLocation, Action<Exception> callback, string url = "");

        Task<AppResponse<ServiceResponseData>> CheckServiceAvailability(GEOStatus pickupLocation, Action<Exception> callback, string url = "");

		Task<AppResponse<BookingStatus>> GetSingleBookingStatus (GEOStatus currentLocation, string bookingID, Action<Exception> callback, string url = "");

        /// <summary>
        /// Fleet and car type are passed as name-identifier pairs; the CancellationTokenSource and
        /// the synchronous response handler are optional and default to null.
        /// </summary>
        Task<AppResponse<GetNearbyVehiclesResponseData>> GetNearbyVehicles(GEOStatus pickupLocation, NameIdentifierPair fleet, NameIdentifierPair carType, Action<Exception> callback, CancellationTokenSource tokenSource = null, string url = "", Action<AppResponse<GetNearbyVehiclesResponseData>> syncResponseHandler = null);
        
        Task<AppResponse<CancelBookingResponseData>> CancelBooking(GEOStatus pickupLocation, BookingIdentifier identifier, Action<Exception> callback, string url = "");
        
		/// <summary>
		/// Takes a list of booking identifiers and returns a list of statuses.
		/// </summary>
		Task<AppResponse<List<BookingStatus>>> GetBookingStatus(GEOStatus currentLocation, List<BookingIdentifier> bookings, Action<Exception> callback, string url = "");
        
        Task<AppResponse<RemarksResponseData>> GetRemarks(GEOStatus currentLocation, string remarkDataStamp, Action<Exception> callback, string url = "");
        
		/// <summary>
		/// Here the token source has no default; callSync defaults to false, and the optional
		/// syncCallback receives an AppResponse of RemarksResponseData.
		/// </summary>
		Task<AppResponse<ServiceEstimateResponseData>> FareEstimate(GEOStatus currentLocation, BookingSummary booking, BookingDateType bookmingDateType, Action<Exception> callback, System.Threading.CancellationTokenSource tokenSource, string url = "", bool callSync = false, Action<AppResponse<RemarksResponseData>> syncCallback = null);

		/// <summary>
		/// startDateTime is nullable, so a null start date may be passed.
		/// </summary>
		Task<AppResponse<List<Booking>>> GetBookingsHistory(GEOStatus location, DateTime? startDateTime, Action<Exception> callback, string url = "");    
        
        Task<AppResponse<MessageResponse>> RateBooking(GEOStatus location, TripRatingRequestData rating, Action<Exception> callback, string url = "");

		Task<AppResponse<UpdateBookingResponseData>> UpdateBooking (GEOStatus location, BookingIdentifier identifier, BookingDetails details, Action<Exception> callback, string url = "");
    }
}
