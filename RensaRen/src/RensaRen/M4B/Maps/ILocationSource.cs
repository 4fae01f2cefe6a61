/*
 * Binds the Java LocationSource interface: Activate receives a location-changed listener and
 * Deactivate takes nothing, and both return void.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps {
	[Register ("com/google/android/m4b/maps/LocationSource", "", "RensaRen.M4B.Maps.ILocationSourceInvoker")]
	public interface ILocationSource : IJavaObject, IDisposable {

		/// <summary>
		/// The "$" in the parameter's JNI name marks OnLocationChangedListener as a nested Java
		/// type, which C# binds as ILocationSourceOnLocationChangedListener.
		/// </summary>
		[Register ("activate", "(Lcom/google/android/m4b/maps/LocationSource$OnLocationChangedListener;)V", "GetActivate_Lcom_google_android_m4b_maps_LocationSource_OnLocationChangedListener_Handler:RensaRen.M4B.Maps.ILocationSourceInvoker, RensaRen")]
		void Activate (RensaRen.M4B.Maps.ILocationSourceOnLocationChangedListener p0);

		[Register ("deactivate", "()V", "GetDeactivateHandler:RensaRen.M4B.Maps.ILocationSourceInvoker, RensaRen")]
		void Deactivate ();

	}
}
