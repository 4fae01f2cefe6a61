using System;
using System.Globalization;
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;

namespace FenvaDor.Droid
{
	/// <summary>
	/// Great-circle (haversine) distances in metres on a sphere of the Earth's mean radius.
	/// </summary>
	public class LocationUtilities : ILocationUtilities
	{
		private const double EarthRadiusMetres = 6371008.8;

		public float GetDistance(double location1Latitude, double location1Longitude, double location2Latitude, double location2Longitude)
		{
			var lat1 = ToRadians(location1Latitude);
			var lat2 = ToRadians(location2Latitude);
			var dLat = lat2 - lat1;
			var dLng = ToRadians(location2Longitude - location1Longitude);
			var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			return (float)(2 * EarthRadiusMetres * Math.Asin(Math.Min(1, Math.Sqrt(a))));
		}

		/// <summary>
		/// A missing location counts as infinitely far away (float.MaxValue), e.g. before the
		/// service area's centre is known.
		/// </summary>
		public float GetDistance(GEOLocation startLocation, GEOLocation endLocation)
		{
			if (startLocation == null || endLocation == null)
			{
				return float.MaxValue;
			}
			return GetDistance(startLocation.Latitude, startLocation.Longitude, endLocation.Latitude, endLocation.Longitude);
		}

		/// <summary>
		/// The two-letter code of the device's region.
		/// </summary>
		public string GetCountryCode()
		{
			return RegionInfo.CurrentRegion.TwoLetterISORegionName;
		}

		private static double ToRadians(double degrees)
		{
			return degrees * Math.PI / 180;
		}
	}
}
