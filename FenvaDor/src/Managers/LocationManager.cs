/*
 * Reverse-geocodes a latitude and longitude into an Address, using whichever places provider the
 * configuration names as the home default.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using FenvaDor.Utilities;

namespace FenvaDor.Managers
{
	public class LocationManager
	{
		private static LocationManager _instance;

		static LocationManager()
		{
			_instance = new LocationManager ();
		}

		public static LocationManager Instance {
			get {
				if (_instance == null) {
					return _instance = new LocationManager ();
				}
				return _instance;
			}
		}

		public async Task<Address> GetLocationAddressDetails(double latitude, double longitude)
		{
            Address ret = new Address();

            // A provider other than these two leaves the empty Address, and a null result is also
            // replaced by an empty one, so callers never receive null.
            switch (Device.Instance.ConfigResponseData.DefaultHomePlacesProvider)
			{
				case PlacesProvider.GOOGLE:
					ret = await GoogleSearchInterface.Instance.GetAddressFromLatLong(latitude, longitude);
					break;
				case PlacesProvider.MELBEMEX:
					var location = await MelbeMexPlacesProvider.Instance.LatLongToAddress(latitude, longitude);
					ret = location.Address;
					break;
			}
			return ret ?? new Address();
		}
    }
}
