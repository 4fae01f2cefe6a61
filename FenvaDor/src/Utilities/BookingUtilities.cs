/*
 * Runs booking actions through App.BookingsService from outside the bookings screens: cancelling a
 * booking, sending a booking update and fetching a fare estimate. Each call builds a GEOStatus
 * from a location and, when Device.Instance.IsRoamingLocation says it is not roaming, passes
 * HomeSystemURL; otherwise it passes no URL. Results go back through the caller's callbacks and
 * MessagingCenter messages posted on the main thread. The processing overlay is driven by the
 * "DisplayGenericProcerssingMessage" and "CloseGenericProcerssingMessage" messages, and
 * GetFareEstimateData only closes it. A successful cancel writes the booking to local storage and
 * then to memory through BookingManager, while a successful update goes through ViewModelHelpers
 * status processing.
 */
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using FenvaDor.Singletons;
using FenvaDor.Managers;
using System.Linq;
using System.Threading;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Utilities
{
    //Handles any booking interactions outside of the Bookings & Selected Booking view - e.g. Cancelling from summary etc.
    public class BookingUtilities
    {
        //This gets called from Booking Summary on GlobalNavigator & Selected Bookings. Can also be called from push notifications & single booking screen.
        public static async Task CancelBooking(Booking selectedBooking, Action successCallback, Action<Exception> failedCallback)
        {
            // A null booking makes the method return at once, with no overlay and no callback.
            if (selectedBooking != null)
            {
                //Display Cancelling Message
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send("Cancelling Booking", "DisplayGenericProcerssingMessage");
                });
                // Roaming pickups keep this empty URL, which is the same value as
                // CallCancelBookingService's default.
                string serviceURL = "";
                // The pickup coordinates are copied into a new GEOStatus that both picks the
                // endpoint and goes with the request. A booking without a pickup address throws
                // here, so the returned task faults instead of reaching failedCallback.
                var location = new GEOStatus() { Latitude = selectedBooking.Pickup.Address.GEOLocation.Latitude, Longitude = selectedBooking.Pickup.Address.GEOLocation.Longitude };
                if (!Device.Instance.IsRoamingLocation(location))
                {
                    serviceURL = Device.Instance.HomeSystemURL;
                }
                //Call Cancel API
                var result = await CallCancelBookingService(selectedBooking, location, failedCallback, serviceURL);
                // A null result only closes the overlay. Neither callback runs from here, and the
                // booking is left unchanged.
                if (result == null)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("Cancelling Booking", "CloseGenericProcerssingMessage");
                    });
                    return;
                }
                //Cancel Successful
                if (result.Header.Success)
                {
                    // successCallback is queued before the booking is saved, so it can run while
                    // storage and memory still hold the old state.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        successCallback();
                    });
                    selectedBooking.DisplayAsPastBooking = true;
                    //Save in Local Database
                    selectedBooking.UpdateDetails(selectedBooking, result.Data);
                    // Local storage is written before memory, the same order
                    // SaveBookingToLocalStorageAndMemory uses, and the overlay stays up until both
                    // writes finish.
                    await BookingManager.Instance.UpdateBookingInLocalStorage(selectedBooking);
                    await BookingManager.Instance.UpdateBookingInMemory(selectedBooking);
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("Cancelling Booking", "CloseGenericProcerssingMessage");
                        // The cancelled Booking object itself is the message payload, and it is
                        // sent only after both saves complete.
                        MessagingCenter.Send(selectedBooking, "BookingCancelledSuccessfully");
                    });
                }
                else
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("Cancelling Booking", "CloseGenericProcerssingMessage");
                    });
                    // Unlike successCallback, failedCallback runs on the calling thread rather
                    // than being posted to the main thread. It gets the server's ErrorText as the
                    // exception message.
                    failedCallback(new Exception(result.Header.ErrorText));
                }
            }
        }

        /// <summary>
        /// Forwards straight to App.BookingsService.CancelBooking. The url passes through
        /// unchanged, and errorCallback is handed to the service rather than being called here.
        /// </summary>
        public static async Task<AppResponse<CancelBookingResponseData>> CallCancelBookingService(Booking booking, GEOStatus location, Action<Exception> errorCallback, string url = "")
        {
            return await App.BookingsService.CancelBooking(location, booking.Identifier, errorCallback, url);
        }

        /// <summary>
        /// Picks the home URL for home pickups and the default endpoint for roaming ones, then
        /// feeds a successful result through the usual status processing. A thrown error goes to
        /// both failure callbacks.
        /// </summary>
        public static async Task UpdateBooking(Booking currentBooking, Action<Exception> OnBookingUpdateFailed, Action<BookingAndStatus> OnStatusUpdateDisplay, Action OnUpdateSuccessCallbackOverride = null, Action<Exception> OnUpdateFailureCallbackOverride = null)
        {
            try
            {
                AppResponse<UpdateBookingResponseData> updateResult = null;
                // Both branches build the same GEOStatus from the pickup coordinates and differ
                // only in whether HomeSystemURL is passed.
                if (!Device.Instance.IsRoamingLocation(new GEOStatus() { Latitude = currentBooking.Pickup.Address.GEOLocation.Latitude, Longitude = currentBooking.Pickup.Address.GEOLocation.Longitude }))
                {
                     updateResult = await App.BookingsService.UpdateBooking(new GEOStatus() { Latitude = currentBooking.Pickup.Address.GEOLocation.Latitude, Longitude = currentBooking.Pickup.Address.GEOLocation.Longitude }, currentBooking.Identifier, currentBooking, OnBookingUpdateFailed, Device.Instance.HomeSystemURL);
                }
                else
                {
                     updateResult = await App.BookingsService.UpdateBooking(new GEOStatus() { Latitude = currentBooking.Pickup.Address.GEOLocation.Latitude, Longitude = currentBooking.Pickup.Address.GEOLocation.Longitude }, currentBooking.Identifier, currentBooking, OnBookingUpdateFailed);
                }
                // A null result ends the method quietly, and no success or failure callback is
                // invoked from here.
                if (updateResult != null)
                {
                    if (updateResult.Header.Success == true)
                    {
                        var status = new BookingAndStatus
                        {
                            Status = updateResult.Data.BookingStatus,
                            SelectedBooking = currentBooking
                        };
                        // Status processing runs first, with OnStatusUpdateDisplay as its
                        // callback. The success override is queued only after that processing,
                        // including any save, has finished.
                        await ViewModelHelpers.Instance.ProcessBookingStatusUpdate(status, OnStatusUpdateDisplay);
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            OnUpdateSuccessCallbackOverride?.Invoke();
                        });
                    }
                    else
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            // Each failure callback gets its own Exception instance built from the
                            // same server ErrorText.
                            OnBookingUpdateFailed(new Exception(updateResult.Header.ErrorText));
                            OnUpdateFailureCallbackOverride?.Invoke(new Exception(updateResult.Header.ErrorText));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends up here, whether from the roaming check, the service call or
                // status processing, including a missing pickup address or a null Header or Data
                // in the response.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    OnBookingUpdateFailed(ex);
                    OnUpdateFailureCallbackOverride?.Invoke(ex);
                });
            }
        }

        /// <summary>
        /// Fills in a missing fleet, car type, pickup and address type on currentBooking, then asks
        /// for an estimate at the pickup or the device's location. It copies the estimate into
        /// currentBooking.Price and returns the response data, or null. The booking keeps those
        /// changes even when the estimate then fails.
        /// </summary>
        public static async Task<ServiceEstimateResponseData>  GetFareEstimateData(Booking currentBooking, Action AddressSearchDisplayCallback, BookingLocation pickupAddress, CancellationTokenSource tokenSource = null)
        {
            AppResponse<ServiceEstimateResponseData> fareResult = null;
            // A missing or 0,0 destination gives no estimate, with or without
            // AddressSearchDisplayCallback; the callback is invoked with ?. for the case without.
            if (currentBooking.Destination == null || (currentBooking.Destination.Address.GEOLocation.Latitude == 0 && currentBooking.Destination.Address.GEOLocation.Longitude == 0))
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    AddressSearchDisplayCallback?.Invoke();
                });
                return null;
            }
            else
            {
                //check if car type is # - if they are, select the first one we can find - this may happen when auto dispatch disabled and roaming - ie fleet details are loaded up after search started.
                FleetDetails tempFleet = null;
                // Fleet resolution runs only when the booking has no fleet identifier. Otherwise
                // tempFleet stays null, and the booking's fleet and car type are left as they are.
                if (string.IsNullOrEmpty(currentBooking.Fleet.Identifier))
                {
                    if (!Device.Instance.IsRoaming)
                    {
                        // The home configuration is used when the device is not roaming.
                        // DefaultHomeFleet is taken if set, or else the first configured fleet.
                        if (Device.Instance.HomeSystemConfiguration != null && Device.Instance.HomeSystemConfiguration.Fleets != null && Device.Instance.HomeSystemConfiguration.Fleets.Data != null && Device.Instance.HomeSystemConfiguration.Fleets.Data.Count > 0)
                        {
                            // Any exception in this lookup is swallowed. tempFleet then stays null
                            // and the estimate goes ahead with the booking's own fleet data.
                            try
                            {
                                if (currentBooking.Fleet == null || string.IsNullOrEmpty(currentBooking.Fleet.Identifier))
                                {
                                    if (Device.Instance.DefaultHomeFleet != null)
                                    {
                                        tempFleet = Device.Instance.DefaultHomeFleet;
                                    }
                                    else
                                    {
                                        tempFleet = Device.Instance.HomeSystemConfiguration.Fleets.Data[0];
                                    }
                                }
                                else
                                {
                                    foreach (var fleet in Device.Instance.HomeSystemConfiguration.Fleets.Data)
                                    {
                                        if (fleet.Identifier == currentBooking.Fleet.Identifier)
                                        {
                                            tempFleet = fleet;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        if (Device.Instance.RemoteSystemConfiguration != null && Device.Instance.RemoteSystemConfiguration.Fleets != null && Device.Instance.RemoteSystemConfiguration.Fleets.Data != null && Device.Instance.RemoteSystemConfiguration.Fleets.Data.Count > 0)
                        {
                            // As at home, a booking without a fleet takes the default roaming
                            // fleet, or the first remote one.
                            if (currentBooking.Fleet == null || string.IsNullOrEmpty(currentBooking.Fleet.Identifier))
                            {
                                if (Device.Instance.DefaultRoamingFleet != null)
                                {
                                    tempFleet = Device.Instance.DefaultRoamingFleet;
                                }
                                else
                                {
                                    tempFleet = Device.Instance.RemoteSystemConfiguration.Fleets.Data[0];
                                }
                            }
                            else
                            {
                                foreach (var fleet in Device.Instance.RemoteSystemConfiguration.Fleets.Data)
                                {
                                    if (fleet.Identifier == currentBooking.Fleet.Identifier)
                                    {
                                        tempFleet = fleet;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                //Okay - address is valid
                if (currentBooking.Pickup == null)
                {
                    // pickupAddress is only a fallback, and an existing pickup is kept even if it
                    // differs.
                    currentBooking.Pickup = pickupAddress;
                }
                if (currentBooking.Pickup.AddressType == BookingLocation.LocationAddressType.None)
                {
                    // A pickup whose type is None is promoted to Address before the request is
                    // sent.
                    currentBooking.Pickup.AddressType = BookingLocation.LocationAddressType.Address;
                }
                if (tempFleet != null)
                {
                    // Only the identifier and name are copied into the booking's existing Fleet
                    // and CarType objects, and neither object is replaced.
                    currentBooking.Fleet.Identifier = tempFleet.Identifier;
                    currentBooking.Fleet.Name = tempFleet.Name;
                    //Temporarily assign the first car type until user selects one.
                    if (string.IsNullOrEmpty(currentBooking.CarType.Identifier))
                    {
                        //Set car type name so we can display for user.
                        currentBooking.CarType.Identifier = tempFleet.CarTypes[0].Identifier;
                        currentBooking.CarType.Name = tempFleet.CarTypes[0].Name;
                    }
                }
                GEOStatus selectedLocation;
                // Both pickup coordinates must be non-zero. For example, a pickup at latitude
                // 51.5, longitude 0 falls back to UserSelectedLocation and then LastKnownLocation.
                // The destination check above, by contrast, rejects only when both coordinates are
                // zero.
                if (currentBooking.Pickup?.Address != null && currentBooking.Pickup.Address.GEOLocation.Latitude != 0 && currentBooking.Pickup.Address.GEOLocation.Longitude != 0)
                {
                    selectedLocation = new GEOStatus { Latitude = currentBooking.Pickup.Address.GEOLocation.Latitude, Longitude = currentBooking.Pickup.Address.GEOLocation.Longitude };
                }
                else
                {
                    selectedLocation = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
                }
                //Estimate the fare
                if (!Device.Instance.IsRoamingLocation(selectedLocation))
                {
                    // Future bookings send their time as BookingDateType.UTC, and all others ask
                    // for NextAvailable. tokenSource is passed through untouched.
                    fareResult = await App.BookingsService.FareEstimate(selectedLocation, currentBooking, currentBooking.IsFutureBooking ? BookingDateType.UTC : BookingDateType.NextAvailable, null, tokenSource, Device.Instance.HomeSystemURL);
                }
                else
                {
                    fareResult = await App.BookingsService.FareEstimate(selectedLocation, currentBooking, currentBooking.IsFutureBooking ? BookingDateType.UTC : BookingDateType.NextAvailable, null, tokenSource);
                }
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // The overlay close is sent whether or not the estimate succeeded, so it also
                    // runs before the null return below.
                    MessagingCenter.Send("Estimating Fare....", "CloseGenericProcerssingMessage");
                });
                // On a null response or null data, Price is left untouched and null is returned,
                // while the fleet and pickup changes above stay on the booking.
                if (fareResult?.Data == null)
                {
                    return null;
                }
                if (currentBooking.Price == null)
                {
                    currentBooking.Price = new BookingPrice();
                }
                // The toll-inclusive fare is preferred: IncTolls 32.0 with ExcTolls 28.0 gives
                // 32.0, and IncTolls 0 with ExcTolls 28.0 gives 28.0. When both are zero, any
                // earlier Estimate stays in place, yet the data is still returned.
                if (fareResult.Data.IncTolls > 0)
                {
                    currentBooking.Price.Estimate = fareResult.Data.IncTolls;
                }
                else if (fareResult.Data.ExcTolls > 0)
                {
                    currentBooking.Price.Estimate = fareResult.Data.ExcTolls;
                }
                return fareResult.Data;
            }
        }
    }
}
