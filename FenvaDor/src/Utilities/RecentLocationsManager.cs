using System;
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Utilities
{
    /// <summary>
    /// Singleton that keeps recent pick-up and drop-off places in local storage, one storage key
    /// per logged-in user.
    /// </summary>
    public class RecentLocationsManager
    {
        private string UserPrefix
        {
            get
            {
                return Utils.LoggedInUserName.Replace("@", "_");
            }
        }

        private RecentLocationsManager()
        {
        }

        private static RecentLocationsManager _instance = new RecentLocationsManager();
        public static RecentLocationsManager Instance
        {
            get
            {
                // _instance is set by its initializer, so this branch only runs if the field were
                // cleared.
                if(_instance == null)
                {
                    return _instance = new RecentLocationsManager();
                }
                return _instance;
            }
        }

        public void AddPickUpLocationsToLocalStorage(List<BookingLocation> locations)
        {
            IsolatedStorageManager<List<BookingLocation>>.AddToIsolatedStorage(this.UserPrefix + "RecentPickups", locations);
        }

        public void AddDropOffLocationsToLocalStorage(List<BookingLocation> locations)
        {
            IsolatedStorageManager<List<BookingLocation>>.AddToIsolatedStorage(this.UserPrefix + "RecentDropOffs", locations);
        }

        public List<BookingLocation> GetPickUpLocationsFromLocalStorage()
        {
            // A missing or unreadable entry gives an empty list rather than null.
            return IsolatedStorageManager<List<BookingLocation>>.RetrieveFromIsolatedStorage(this.UserPrefix + "RecentPickups") ?? new List<BookingLocation>();
        }

        public List<BookingLocation> GetDropOffLocationsFromLocalStorage()
        {
            return IsolatedStorageManager<List<BookingLocation>>.RetrieveFromIsolatedStorage(this.UserPrefix + "RecentDropOffs") ?? new List<BookingLocation>();
        }

        /// <summary>
        /// Generate a list of booking locations from a list of bookings. Grouping and selecting distinct values is dependent on the address full text description,
        /// therefore queuing with if even a small amount of difference occurs in the address.
        /// </summary>
        /// <returns>A list of recently used pick up locations.</returns>
        /// <param name="bookings">Bookings.</param>
        /// <param name="numberOfItemsToReturn">Number of items to return.</param>
        public List<BookingLocation> GeneratePickUpLocationsListFromBookingsList(IEnumerable<Booking> bookings, int numberOfItemsToReturn = 5)
        {
            // Keeps the first booking per exact FullTextAddress in input order, so the input order
            // decides which places count as most recent; addresses that differ in any character
            // are kept as separate entries.
            return bookings.Select(b => new BookingLocation { Address = b.Pickup.Address }).GroupBy(i => i.Address.FullTextAddress).Select(g => g.FirstOrDefault()).Take(numberOfItemsToReturn).ToList();
        }

        /// <summary>
        /// Generate a list of booking locations from a list of bookings. Grouping and selecting distinct values is dependent on the address full text description,
        /// therefore queuing with if even a small amount of difference occurs in the address.
        /// </summary>
        /// <returns>A list of recently used drop off locations.</returns>
        /// <param name="bookings">Bookings.</param>
        /// <param name="numberOfItemsToReturn">Number of items to return.</param>
        public List<BookingLocation> GenerateDropOffLocationsListFromBookingsList(IEnumerable<Booking> bookings, int numberOfItemsToReturn = 5)
        {
            // Bookings with a blank destination text are dropped first, so they never group under
            // an empty key.
            return bookings.Where(b => !string.IsNullOrWhiteSpace(b.Destination.Address.FullTextAddress)).Select(b => new BookingLocation { Address = b.Destination.Address }).GroupBy(i => i.Address.FullTextAddress).Select(g => g.FirstOrDefault()).Take(numberOfItemsToReturn).ToList();
        }
    }
}
