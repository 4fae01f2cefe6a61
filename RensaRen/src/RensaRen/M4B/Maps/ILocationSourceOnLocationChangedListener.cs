/*
 * Binds the nested Java listener that LocationSource.Activate receives; its one method takes a
 * location and returns void.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps {
	[Register ("com/google/android/m4b/maps/LocationSource$OnLocationChangedListener", "", "RensaRen.M4B.Maps.ILocationSourceOnLocationChangedListenerInvoker")]
	public interface ILocationSourceOnLocationChangedListener : IJavaObject, IDisposable {

		/// <summary>
		/// android/location/Location in the signature maps to Android.Locations.Location on the C#
		/// side.
		/// </summary>
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler:RensaRen.M4B.Maps.ILocationSourceOnLocationChangedListenerInvoker, RensaRen")]
		void OnLocationChanged (Android.Locations.Location p0);

	}
}
