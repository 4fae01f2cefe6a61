/*
 * Merges one booking into the booking list that BookingManager keeps in local storage. The stored
 * entry with the same identifier is updated in place; if none matches, the booking is inserted at
 * the front. The whole list is then saved back. The read, merge and save run under one lock, so
 * two calls through this method cannot interleave. Any exception ends the update silently and
 * gives the caller no signal.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Managers;
using System;
using FenvaDor.Model.Responses;
using Xamarin.Forms;

namespace FenvaDor.Utilities
{
    public static class CacheManager
    {
        private static readonly object lockObj = new object();

		[Obsolete("Use bookingManager : UpdateBookingInLocalStorage instead")]
		public static void UpdateBookingDetailsInLocalStorage(Booking booking, CancelBookingResponseData result)
        {
            lock(lockObj)
            {
                try
                {
                    var bookingList = BookingManager.Instance.GetBookingListFromLocalStorage();
                    var found = false;
                    foreach (var item in bookingList)
                    {
                        if (item.Identifier.Identifier == booking.Identifier.Identifier)
                        {
							item.UpdateDetails(booking, result);
                            found = true;
							break;
                        }
                    }
                    if (!found)
                    {
                        bookingList.Insert(0, booking);
                    }
					BookingManager.Instance.SaveBookingListToLocalStorage(bookingList);
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
