/*
 * Keeps bookings in two stores, the in-memory list on Device.Instance.CurrentBookings and a
 * per-user list in isolated storage, and calls the booking web API for driver photos, ride-pay
 * bookings, rating status and single-booking status. Each HTTP method builds its own client from
 * GetHttpClient, sends an AppRequest as JSON, and turns failure into an empty or failed result
 * instead of throwing. Async add and update methods queue on one semaphore, while synchronous
 * storage writes and list replacement take a separate lock object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using GalaSoft.MvvmLight.Ioc;
using MobileCommunications;
using MelbeMex.RetryProfiles;
using Newtonsoft.Json;

namespace FenvaDor.Managers
{
	public class BookingManager
	{
		private static BookingManager _instance = new BookingManager();

		/// <summary>
		/// Guards the synchronous writes to isolated storage and the replacement of the in-memory
		/// list.
		/// </summary>
		private static readonly object lockObj = new object();
		/// <summary>
		/// A count of 1 admits one async add or update at a time, so their read-modify-write steps
		/// don't interleave; the synchronous save methods don't take it.
		/// </summary>
		private static SemaphoreSlim _mLock = new SemaphoreSlim(1);

		// Constructor is 'private'
		private BookingManager()
		{
		}

		public static BookingManager Instance
		{
			get
			{
				if (_instance == null)
				{
					return _instance = new BookingManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Prefix for every storage key here, so each signed-in user gets separate entries; "x@y"
		/// becomes "x_y".
		/// </summary>
		private string UserPrefix
		{
			get
			{
				return Utils.LoggedInUserName.Replace ("@", "_");
			}
		}

		/// <summary>
		/// 1753-01-01 is the lowest value of the SQL Server datetime type;
		/// GetLastBookingListRequestDate never returns anything earlier.
		/// </summary>
		private DateTime SqlMinDateTime
		{
			get{ return new DateTime (1753, 1, 1); }
		}

		/// <summary>
		/// Posts the booking and driver identifiers and returns the response body as raw image
		/// bytes. A null or unsuccessful response, or any exception, yields an empty array, so
		/// callers should test Length rather than null.
		/// </summary>
		public async Task<byte[]> GetDriverPhoto(BookingIdentifier bookingIdentifier, string driverId)
		{
			try
			{
				using (var client = GetHttpClient())
				{
					var request = Utils.CreateAppRequest<GetBookingDriverPhotoRequestData>(Device.Instance.LastKnownLocation);
					request.Data = new GetBookingDriverPhotoRequestData()
					{
						Identifier = bookingIdentifier,
						DriverIdentifier = driverId
					};
					var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
					var photoPath = string.Format("/api/Booking/{0}/GetBookingDriverPhoto", bookingIdentifier.Identifier);
					var photoEndpointUri = client.BaseAddress + photoPath;
					var response = await client.PostAsync(photoEndpointUri, httpContent);
					if (response != null && response.IsSuccessStatusCode)
					{
						byte[] bytes = await response.Content.ReadAsByteArrayAsync();
						return bytes;
					}
				}
			}
			catch (Exception e)
			{
				SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(e, "Error on getting driver photo");
			}
			return new byte[0];
		}

		/// <summary>
		/// The caller owns the returned client and disposes it, as each method here does with
		/// using.
		/// </summary>
		private static HttpClient GetHttpClient()
		{
			// Appends the system group to the home system URL, adding a "/" only when the URL
			// lacks a trailing one, so both forms give the same base address.
			var baseUri = Device.Instance.HomeSystemURL.EndsWith("/", StringComparison.OrdinalIgnoreCase) ? Device.Instance.HomeSystemURL + Device.Instance.SystemGroup : Device.Instance.HomeSystemURL + "/" + Device.Instance.SystemGroup;
			var client = new HttpClient { BaseAddress = new Uri(baseUri) };

			client.DefaultRequestHeaders.Accept.Clear();
			client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("image/jpeg"));

			client.Timeout = TimeSpan.FromSeconds(30);

			return client;
		}

		/// <summary>
		/// Uses the home system URL; a null response counts as failure, otherwise the server's
		/// header decides.
		/// </summary>
		public async Task<bool> SubmitDriverRanking(TripRatingRequestData rating)
		{
			var response = await App.BookingsService.RateBooking(Device.Instance.LastKnownLocation, rating, null, Device.Instance.HomeSystemURL);

			if (response == null)
				return false;

			return response.Header.Success;
		}

		/// <summary>
		/// Posts the car info, card registration and promo code, then lets
		/// Utils.CheckResponseHeader decide whether to send the request once more. Null responses,
		/// HTTP failures and exceptions end in a failed header with a generic message, so the
		/// result is never null.
		/// </summary>
		public async Task<AppResponse<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingResponse>> CreateRidePayBooking(string carInfo, Model.Entities.CreditCardRegistration ccRegistration, string promocode)
		{
			AppResponse<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingResponse> bookingResponse = null;
			try
			{
				using (var client = GetHttpClient())
				{
					var request = Utils.CreateAppRequest<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingRequestData>(FenvaDor.Singletons.Device.Instance.LastKnownLocation);
					request.Data = new MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingRequestData()
					{
						CarInfo = carInfo,
						Card = ccRegistration,
						PromoCode = promocode
					};
					var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
					HttpResponseMessage response = await client.PostAsync(client.BaseAddress + "/api/Booking/CreateRidePayBooking", httpContent);

					if (response?.IsSuccessStatusCode == true)
					{
						var responseText = await response.Content.ReadAsStringAsync();
						bookingResponse = JsonConvert.DeserializeObject<AppResponse<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingResponse>>(responseText);
						var resend = await Utils.CheckResponseHeader(bookingResponse?.Header, null, request);

						if (resend)
						{
							// Serialized again, so the resend carries the request as it stands
							// after the header check. A failed resend leaves the first response in
							// place.
							var httpBookingContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
							HttpResponseMessage finalResponse = await client.PostAsync(client.BaseAddress + "/api/Booking/CreateRidePayBooking", httpBookingContent);

							if (finalResponse?.IsSuccessStatusCode == true)
							{
								var finalResponseText = await finalResponse.Content.ReadAsStringAsync();
								bookingResponse = JsonConvert.DeserializeObject<AppResponse<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingResponse>>(finalResponseText);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(e, "Error on creating ride pay booking");
			}

			if (bookingResponse == null)
			{
				bookingResponse = new AppResponse<MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp.CreateRidePayBookingResponse>
				{
					Header = new ResponseHeader
					{
						Success = false,
						ErrorText = "We are unable to process your request. Please try again later."
					}
				};
			}

			return bookingResponse;
		}

		/// <summary>
		/// Inserting at index 0 keeps the list newest first; the insert runs on a pool thread while
		/// the semaphore is held.
		/// </summary>
		public async Task AddBookingToMemory(Booking b)
		{
			await _mLock.WaitAsync();
			try
			{
				await Task.Run(() => Device.Instance.CurrentBookings.Insert(0, b));
			}
			finally
			{
				_mLock.Release();
			}
		}

		public List<Booking> GetBookingListFromMemory()
		{
			// ToList gives the caller its own list, but the bookings in it are the same objects as
			// in memory; a null memory list yields an empty one.
			return Device.Instance.CurrentBookings?.ToList() ?? new List<Booking>();
		}

		/// <summary>
		/// Reads, prepends and rewrites the whole stored list as one step under the semaphore, so
		/// two adds through here don't overwrite each other's insert.
		/// </summary>
		public async Task AddBookingToLocalStorage(Booking b)
		{
			await _mLock.WaitAsync();
			try
			{
				await Task.Run(() =>
				{
				    var bookingList = GetBookingListFromLocalStorage();
				    bookingList.Insert(0, b);
				    SaveBookingListToLocalStorage(bookingList);
				});
			}
			finally
			{
				_mLock.Release();
			}
		}

		public List<Booking> GetBookingListFromLocalStorage()
		{
			var ret = IsolatedStorageManager<List<Booking>>.RetrieveFromIsolatedStorage(UserPrefix + "CachedBookingsHistory");
			if (ret == null)
			{
				return new List<Booking>();
			}
			return ret;
		}

		public void SaveBookingListToLocalStorage(List<Booking> bList)
		{
			lock (lockObj)
			{
				IsolatedStorageManager<List<Booking>>.AddToIsolatedStorage(UserPrefix + "CachedBookingsHistory", bList);
			}
		}

		public void SaveBookingListToMemory(List<Booking> bList)
		{
			lock (lockObj)
			{
				// Replaces the reference outright; lists handed out earlier by
				// GetBookingListFromMemory keep the old contents.
				Device.Instance.CurrentBookings = bList;
			}
		}

		/// <summary>
		/// Asks the server which of the given bookings already have a rating and marks matching
		/// in-memory bookings as rated. An empty list returns without a request; any exception,
		/// including one from a null list, is reported and swallowed.
		/// </summary>
		public async Task GetBookingRatingStatus(List<BookingIdentifier> unratedBookingIdentifiers)
		{
			try
			{
				if (!unratedBookingIdentifiers.Any())
				{
					return;
				}

				using (var client = GetHttpClient())
				{
					AppRequest<List<BookingIdentifier>> request = Utils.CreateAppRequest<List<BookingIdentifier>>(Device.Instance.LastKnownLocation);
					request.Data = unratedBookingIdentifiers;
					var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
					// DoAsync gets the call itself, so it can send the request again on a retry.
					var response = await DoWithRetry.DoAsync(() => client.PostAsync(client.BaseAddress + "/api/Booking/GetBookingRatingStatus", httpContent), new StandardRetryProfile());

					if (response?.IsSuccessStatusCode == true)
					{
						var responseText = await response.Content.ReadAsStringAsync();
						var status = JsonConvert.DeserializeObject<AppResponse<List<BookingRatingStatus>>>(responseText);

						if (status?.Header.Success == true && status.Data != null)
						{
							bool needToUpdateCache = false;

							// Only entries the server flags as rated matter; ids absent from
							// memory are skipped.
							var bookingsRated = status.Data.FindAll(b => b.RatingSummitted);

							foreach (var bookingRatingStatus in bookingsRated)
							{
								// This string.Equals is case-sensitive, unlike the match in
								// GetBookingFromMemory.
								var booking = Device.Instance.CurrentBookings.Find(b => b.Identifier.Identifier.Equals(bookingRatingStatus.Identifier));
								if (booking != null)
								{
									booking.DriverRatingSubmitted = true;
									needToUpdateCache = true;
								}
							}

							if (needToUpdateCache)
							{
								// The whole in-memory list overwrites the stored one, and only
								// when at least one booking changed.
								SaveBookingListToLocalStorage(Device.Instance.CurrentBookings);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(e, "Error on getting booking status");
			}
			return;
		}

		/// <summary>
		/// Sends a PUT carrying only the request envelope, with the booking id in the path, and
		/// returns the parsed status; failures produce a failed header with a generic message, so
		/// the result is never null.
		/// </summary>
		public async Task<AppResponse<BookingStatus>> GetSingleBookingStatus(string bookingId)
		{
			AppResponse<BookingStatus> bookingStatus = null;
			try
			{
				using (var client = GetHttpClient())
				{
					var httpContent = new StringContent(JsonConvert.SerializeObject(Utils.CreateAppRequest<AppRequest>(Device.Instance.LastKnownLocation)), Encoding.UTF8, "application/json");
					var statusPath = string.Format("/api/Booking/{0}/Status", bookingId);
					var bookingStatusURI = client.BaseAddress + statusPath;
					var response = await client.PutAsync(bookingStatusURI, httpContent);
					if (response != null && response.IsSuccessStatusCode)
					{
						var responseText = await response.Content.ReadAsStringAsync();
						bookingStatus = JsonConvert.DeserializeObject<AppResponse<BookingStatus>>(responseText);
					}
				}
			}
			catch (Exception e)
			{
				SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(e, "Error on getting booking status");
			}

			if (bookingStatus == null)
			{
				bookingStatus = new AppResponse<BookingStatus>
				{
					Header = new ResponseHeader
					{
						Success = false,
						ErrorText = "We are unable to process your request. Please try again later."
					}
				};
			}

			return bookingStatus;
		}

		/// <summary>
		/// GetBookingListFromMemory copies only the list, so UpdateDetails on the found booking
		/// changes the object held in memory; an id with no match changes nothing.
		/// </summary>
		public async Task UpdateBookingInMemory(Booking booking)
		{
			await _mLock.WaitAsync();
			try
			{
				await Task.Run(() =>
				{
				    var existingBooking = GetBookingListFromMemory().Find(i => i.Identifier.Identifier == booking.Identifier.Identifier);
				    existingBooking?.UpdateDetails(booking);
				});
			}
			finally
			{
				_mLock.Release();
			}
		}

		/// <summary>
		/// Loads, updates in place and saves back under the semaphore; the list is written even
		/// when no booking matched.
		/// </summary>
		public async Task UpdateBookingInLocalStorage(Booking booking)
		{
			await _mLock.WaitAsync();
			try
			{
				await Task.Run(() =>
				    {
				        var existingBookings = GetBookingListFromLocalStorage();
				        var existingBooking = existingBookings.Find(i => i.Identifier.Identifier == booking.Identifier.Identifier);
				        existingBooking?.UpdateDetails(booking);
				        SaveBookingListToLocalStorage(existingBookings);
				    });
			}
			finally
			{
				_mLock.Release();
			}
		}

		/// <summary>
		/// Active means pending, dispatched, accepted or picked up, and not a future booking.
		/// </summary>
		public List<Booking> GetActiveBookingsFromLocalStorage()
		{
			return (from b in GetBookingListFromLocalStorage()
						 where (b.Status == DispatchStatus.Pending || b.Status == DispatchStatus.Dispatched || b.Status == DispatchStatus.Accepted || b.Status == DispatchStatus.PickedUp)
				         && !b.IsFutureBooking
						 select b).ToList();
		}

		public List<Booking> GetActiveBookingsFromMemory()
		{
			return (from b in GetBookingListFromMemory()
						 where (b.Status == DispatchStatus.Pending || b.Status == DispatchStatus.Dispatched || b.Status == DispatchStatus.Accepted || b.Status == DispatchStatus.PickedUp)
						 && !b.IsFutureBooking
						 select b).ToList();
		}

		public Booking GetBookingFromMemory(string id)
		{
			var ret = GetBookingListFromMemory().Find(b => b.Identifier.Identifier.Equals(id, StringComparison.OrdinalIgnoreCase));
			if (ret == null)
			{
				return null;
			}

			// Returns a clone so the caller can edit it without touching the in-memory booking;
			// the match ignores case.
			return ret.Clone();
		}

		public Booking GetBookingFromLocalStorage(string id)
		{
			return GetBookingListFromLocalStorage().Find(b => b.Identifier.Identifier.Equals(id, StringComparison.OrdinalIgnoreCase));
		}

		public void SaveLastBookingListRequestDate(DateTime dt)
		{
			// Roaming and home-system requests keep separate timestamps under different keys.
			var storageKey = Device.Instance.IsRoaming ? "LastGBBookingsCacheUpdateDateTime" : "LastHSBookingsCacheUpdateDateTime";

			lock (lockObj)
			{
				IsolatedStorageManager<DateTime>.AddToIsolatedStorage(UserPrefix + storageKey, dt);
			}
		}

		public DateTime GetLastBookingListRequestDate()
		{
			DateTime dt;
			var storageKey = Device.Instance.IsRoaming ? "LastGBBookingsCacheUpdateDateTime" : "LastHSBookingsCacheUpdateDateTime";

			lock (lockObj)
			{
				dt = IsolatedStorageManager<DateTime>.RetrieveFromIsolatedStorage(UserPrefix + storageKey);
			}

			// A stored value before 1753-01-01, such as DateTime.MinValue, is raised to that date.
			return (dt < SqlMinDateTime) ? SqlMinDateTime : dt;
		}

		public Booking GetClosestByTimeBookingFromMemory()
		{
			// Orders the active in-memory bookings by requested UTC time and returns the earliest,
			// or null when none are active.
			var bookings = GetActiveBookingsFromMemory().OrderBy(b => b.RequestedDateUTC);

		    return bookings.Any() ? bookings.First() : null;
		}
	}
}
