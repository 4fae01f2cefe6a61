/*
 * Binds the Java callback interface whose one method receives a StreetViewPanorama and returns
 * void.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps {
	[Register ("com/google/android/m4b/maps/OnStreetViewPanoramaReadyCallback", "", "RensaRen.M4B.Maps.IOnStreetViewPanoramaReadyCallbackInvoker")]
	public interface IOnStreetViewPanoramaReadyCallback : IJavaObject, IDisposable {

		/// <summary>
		/// The connector names a handler on this callback's invoker type in RensaRen, which is
		/// looked up by name at runtime.
		/// </summary>
		[Register ("onStreetViewPanoramaReady", "(Lcom/google/android/m4b/maps/StreetViewPanorama;)V", "GetOnStreetViewPanoramaReady_Lcom_google_android_m4b_maps_StreetViewPanorama_Handler:RensaRen.M4B.Maps.IOnStreetViewPanoramaReadyCallbackInvoker, RensaRen")]
		void OnStreetViewPanoramaReady (RensaRen.M4B.Maps.StreetViewPanorama p0);

	}
}
