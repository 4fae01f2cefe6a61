/*
 * Fetches nearby vehicles for a chosen fleet and car type through the bookings service, and always
 * returns a response object.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;

namespace FenvaDor.Managers {
public class FareEstimateManager
{
	private static FareEstimateManager _instance;

	static FareEstimateManager()
	{
		_instance = new FareEstimateManager ();
	}

	public static FareEstimateManager Instance {
		get {
			if (_instance == null) {
				return _instance = new FareEstimateManager ();
			}
			return _instance;
		}
	}

	private string Url
	{
		get
		{
			// Roaming devices pass an empty URL; others target the home system.
			return Device.Instance.IsRoaming ? string.Empty : Device.Instance.HomeSystemURL;
		}
	}

	public async Task<AppResponse<GetNearbyVehiclesResponseData>> GetNearByVehicles(FleetDetails selectedFleet, CarType selectedCarType)
	{
		// A location the user picked takes precedence over the last known one.
		var loc = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;

	    var response = await App.BookingsService.GetNearbyVehicles(loc, selectedFleet, selectedCarType, null, null, Url, null);

		// Only a non-null success is passed through; anything else becomes a failed header with a
		// fixed message.
		if (response != null && response.Header.Success)
		{
			return response;
		}

		return new AppResponse<GetNearbyVehiclesResponseData>
		{
			Header = new ResponseHeader
			{
				Success = false,
				ErrorText = "Error on getting near by vehicles"
			}
		};
	}
}

}
