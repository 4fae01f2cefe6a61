/*
 * Keeps the user's favourite locations in step across isolated storage, the in-memory holders on
 * Device.Instance and the remote user service, through one shared instance. Favourites are split
 * into a home set and a roaming (remote) set. When reading storage, Device.Instance.IsRoaming
 * picks the set. When saving, IsRoamingLocation is applied to a favourite's geolocation. Service
 * calls send the home system URL for home favourites and an empty string for roaming ones, and
 * turn a null reply into a failed response.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FenvaDor.Utilities
{
    public class FavouriteManager
    {
        /// <summary>
        /// The instance is created eagerly here; the private constructor keeps other code from
        /// creating more.
        /// </summary>
        static FavouriteManager _instance = new FavouriteManager();
        private FavouriteManager() { }

        public static FavouriteManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    return _instance = new FavouriteManager();
                }
                return _instance;
            }
        }

        #region Local Saving
        /// <summary>
        /// The key follows the device's current roaming state. If nothing is stored, or the stored
        /// object has null Data, a new response with an empty list is returned, so callers can
        /// enumerate Data without a null check.
        /// </summary>
        public DataStampedResponse<List<FavouriteLocation>> GetFavouritesFromLocalStorage()
        {
            DataStampedResponse<List<FavouriteLocation>> response;
            response = IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.RetrieveFromIsolatedStorage(Device.Instance.IsRoaming ? "RemoteSavedFavourites" : "HomeSavedFavourites");
            if (response?.Data == null)
            {
                return new DataStampedResponse<List<FavouriteLocation>> { Data = new List<FavouriteLocation>() };
            }

            return response;
        }

        /// <summary>
        /// Builds a new list with the home favourites first, then the remote ones. A holder missing
        /// at any level is skipped, so the result is empty rather than null when nothing is loaded.
        /// Duplicates are kept.
        /// </summary>
        public List<FavouriteLocation> GetFavouritesFromMemory()
        {
            List<FavouriteLocation> favouriteLocations = new List<FavouriteLocation>();
            if (Device.Instance.FavouriteHomeLocations?.Favourites?.Data != null)
                favouriteLocations.AddRange(Device.Instance.FavouriteHomeLocations.Favourites.Data);
            if (Device.Instance.FavouriteRemoteLocations?.Favourites?.Data != null)
                favouriteLocations.AddRange(Device.Instance.FavouriteRemoteLocations.Favourites.Data);
            return favouriteLocations;
        }

        /// <summary>
        /// Only the first item's location picks the key for the whole list. For example, if the
        /// first favourite is outside the roaming area, every item is flagged as a home favourite
        /// and stored under the home key. In the remote branch the flags are left as they are.
        /// favData, its Data and the first item's Address must be non-null.
        /// </summary>
        public void SaveFavouritesToLocalStorage(DataStampedResponse<List<FavouriteLocation>> favData)
        {
            if (favData.Data.Any())
            {
                if (!Device.Instance.IsRoamingLocation(favData.Data.First().Address.GEOLocation))
                {
                    foreach (var item in favData.Data)
                    {
                        item.IsHomeSystemFavourite = true;
                    }
                    IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage("HomeSavedFavourites", favData);
                }
                else IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage("RemoteSavedFavourites", favData);
            }
            else
            {
                // An empty list has no first item to choose a key from, so both stored sets are
                // overwritten with empty lists.
                IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage("HomeSavedFavourites", new DataStampedResponse<List<FavouriteLocation>>() { Data = new List<FavouriteLocation>() });
                IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage("RemoteSavedFavourites", new DataStampedResponse<List<FavouriteLocation>>() { Data = new List<FavouriteLocation>() });
            }
        }

        /// <summary>
        /// Uses the same first-item rule as SaveFavouritesToLocalStorage but assigns to the
        /// Device.Instance holders, which must already exist. Empty input resets both holders.
        /// </summary>
        public void SaveFavouritesToMemory(DataStampedResponse<List<FavouriteLocation>> favData)
        {
            if (favData.Data.Any())
            {
                if (!Device.Instance.IsRoamingLocation(favData.Data.First().Address.GEOLocation))
                {
                    foreach (var item in favData.Data)
                    {
                        item.IsHomeSystemFavourite = true;
                    }
                    Device.Instance.FavouriteHomeLocations.Favourites = favData;
                }
                else Device.Instance.FavouriteRemoteLocations.Favourites = favData;
            }
            else
            {
                Device.Instance.FavouriteRemoteLocations.Favourites = new DataStampedResponse<List<FavouriteLocation>>() { Data = new List<FavouriteLocation>() };
                Device.Instance.FavouriteHomeLocations.Favourites = new DataStampedResponse<List<FavouriteLocation>>() { Data = new List<FavouriteLocation>() };
            }
        }
        #endregion

        #region Creation
        public FavouriteLocation CreateFavouriteWithCurrentLocation(string favName)
        {
            // The nested initializer for GEOLocation has no "new", so it sets coordinates on the
            // object that Address already holds. LastKnownLocation must be non-null. The result is
            // not saved anywhere.
            return new FavouriteLocation { Name = favName, Address = new Address { GEOLocation = { Longitude = Device.Instance.LastKnownLocation.Longitude, Latitude = Device.Instance.LastKnownLocation.Latitude } } };
        }
        #endregion

        #region Save in Database
        /// <summary>
        /// Roaming favourites go to the service with an empty URL and home ones with HomeSystemURL.
        /// IsHomeSystemFavourite is set after the call returns, whether or not it succeeded.
        /// </summary>
        public async Task<AppResponse<AddFavouriteResponseData>> SaveFavouriteInBase(FavouriteLocation fav)
        {
            var currentLocation = Device.Instance.LastKnownLocation;
            AppResponse<AddFavouriteResponseData> result;
            if (Device.Instance.IsRoamingLocation(fav.Address.GEOLocation))
            {
                result = await App.UserService.AddFavouriteAsync(currentLocation, fav, null, "");
                fav.IsHomeSystemFavourite = false;
            }
            else
            {
                result = await App.UserService.AddFavouriteAsync(currentLocation, fav, null, Device.Instance.HomeSystemURL);
                fav.IsHomeSystemFavourite = true;
            }
            // A null reply becomes a response whose header has Success false, so callers can
            // always read Header.
            if(result==null)
            {
                return new AppResponse<AddFavouriteResponseData>() { Header = new ResponseHeader { Success = false, ErrorText = "The favourite could not be saved" } };
            }
            return result;
        }

        /// <summary>
        /// Routes the call the same way as SaveFavouriteInBase but leaves IsHomeSystemFavourite
        /// unchanged.
        /// </summary>
        public async Task<AppResponse<UpdateFavouriteResponseData>> UpdateFavouriteInBase(FavouriteLocation fav)
        {
            var currentLocation = Device.Instance.LastKnownLocation;
            AppResponse<UpdateFavouriteResponseData> result;
            if (Device.Instance.IsRoamingLocation(fav.Address.GEOLocation))
            {
                result = await App.UserService.UpdateFavouriteAsync(currentLocation, fav, null, "");
            }
            else
            {
                result = await App.UserService.UpdateFavouriteAsync(currentLocation, fav, null, Device.Instance.HomeSystemURL);
            }
            // As in SaveFavouriteInBase, a null reply becomes an unsuccessful header with error
            // text.
            if (result == null)
            {
                return new AppResponse<UpdateFavouriteResponseData>() { Header = new ResponseHeader { Success = false, ErrorText = "The favourite could not be updated" } };
            }
            return result;
        }
        #endregion
    }
}
