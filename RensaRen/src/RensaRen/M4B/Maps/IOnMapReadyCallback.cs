/*
 * Binds the Java OnMapReadyCallback interface, whose single method receives the bound GoogleMap
 * and returns void.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps {
	/// <summary>
	/// Unlike the internal delegates, it extends only IJavaObject and IDisposable, not IInterface.
	/// </summary>
	[Register ("com/google/android/m4b/maps/OnMapReadyCallback", "", "RensaRen.M4B.Maps.IOnMapReadyCallbackInvoker")]
	public interface IOnMapReadyCallback : IJavaObject, IDisposable {

		[Register ("onMapReady", "(Lcom/google/android/m4b/maps/GoogleMap;)V", "GetOnMapReady_Lcom_google_android_m4b_maps_GoogleMap_Handler:RensaRen.M4B.Maps.IOnMapReadyCallbackInvoker, RensaRen")]
		void OnMapReady (RensaRen.M4B.Maps.GoogleMap p0);

	}
}
