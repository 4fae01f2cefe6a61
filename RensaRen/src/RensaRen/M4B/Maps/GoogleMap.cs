/*
 * Forwards calls on a managed map wrapper to the matching Java map object through JNI, and turns
 * two of its single-listener Java setters into multicast C# events. Each wrapper method looks up
 * its Java method ID on first use and caches it in a field of its own. Methods with arguments pack
 * them into a stack-allocated JValue buffer in Java parameter order, then invoke the method on the
 * Java object behind Handle. The two events each keep one shared listener object, reached through
 * a weak reference. Adding the first handler creates that listener and installs it with the
 * matching setter, and removing the last handler passes null to the same setter. A direct setter
 * call and the event for the same callback both end in that one setter call.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps
{
	public sealed partial class GoogleMap : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setIndoorEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setIndoorEnabled", "(Z)Z", "")]
		public unsafe bool SetIndoorEnabled (bool p0)
		{
			// The Java method ID is looked up by name and JNI signature only while its field still
			// holds IntPtr.Zero, and later calls reuse it. Here "(Z)Z" means one boolean parameter
			// and a boolean result. Both strings must match the Java method exactly, or the lookup
			// fails instead of returning an ID.
			if (id_setIndoorEnabled_Z == IntPtr.Zero)
				id_setIndoorEnabled_Z = JNIEnv.GetMethodID (class_ref, "setIndoorEnabled", "(Z)Z");
			try {
				// The buffer has one JValue slot per Java parameter. It lives on the stack, so it
				// needs no freeing and is gone when the method returns; the pointer use is why the
				// method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// The C# bool goes into slot 0 as a JNI boolean; SetIndoorEnabled(true) sends true
				// as the single argument.
				__args [0] = new JValue (p0);
				// CallBooleanMethod runs the Java method on the object behind Handle and returns
				// its boolean result directly, with no conversion on this side.
				return JNIEnv.CallBooleanMethod  (Handle, id_setIndoorEnabled_Z, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setInfoWindowAdapter' and count(parameter)=1 and parameter[1][@type='GoogleMap.InfoWindowAdapter']]"
		[global::Android.Runtime.Register ("setInfoWindowAdapter", "(Lcom/google/android/m4b/maps/GoogleMap$InfoWindowAdapter;)V", "")]
		public unsafe void SetInfoWindowAdapter (global::RensaRen.M4B.Maps.GoogleMap.IInfoWindowAdapter p0)
		{
			// The signature names one object parameter of the nested Java type
			// GoogleMap$InfoWindowAdapter, where "$" marks a nested class, and a void result,
			// written "V".
			if (id_setInfoWindowAdapter_Lcom_google_android_m4b_maps_GoogleMap_InfoWindowAdapter_ == IntPtr.Zero)
				id_setInfoWindowAdapter_Lcom_google_android_m4b_maps_GoogleMap_InfoWindowAdapter_ = JNIEnv.GetMethodID (class_ref, "setInfoWindowAdapter", "(Lcom/google/android/m4b/maps/GoogleMap$InfoWindowAdapter;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The object argument crosses JNI as a Java reference. A null adapter becomes a
				// null Java reference rather than failing here; the event remove paths below rely
				// on this to clear a listener.
				__args [0] = new JValue (p0);
				// CallVoidMethod makes the call for its side effect only, because the Java method
				// returns void. A Java exception thrown during the call is raised to the C#
				// caller.
				JNIEnv.CallVoidMethod (Handle, id_setInfoWindowAdapter_Lcom_google_android_m4b_maps_GoogleMap_InfoWindowAdapter_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setLocationSource' and count(parameter)=1 and parameter[1][@type='LocationSource']]"
		[global::Android.Runtime.Register ("setLocationSource", "(Lcom/google/android/m4b/maps/LocationSource;)V", "")]
		public unsafe void SetLocationSource (global::RensaRen.M4B.Maps.ILocationSource p0)
		{
			// This parameter type sits directly in the maps package rather than nested in
			// GoogleMap, so its signature has no "$" segment.
			if (id_setLocationSource_Lcom_google_android_m4b_maps_LocationSource_ == IntPtr.Zero)
				id_setLocationSource_Lcom_google_android_m4b_maps_LocationSource_ = JNIEnv.GetMethodID (class_ref, "setLocationSource", "(Lcom/google/android/m4b/maps/LocationSource;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// p0 may be any implementation of the location-source interface, but only its Java
				// peer handle is placed in the slot.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setLocationSource_Lcom_google_android_m4b_maps_LocationSource_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnCameraChangeListener']]"
		[global::Android.Runtime.Register ("setOnCameraChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnCameraChangeListener;)V", "")]
		public unsafe void SetOnCameraChangeListener (global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListener p0)
		{
			// The CameraChange event calls this setter with its shared listener when the first
			// handler is added, and with null when the last one is removed. A direct call here
			// therefore changes the same Java registration that the event depends on.
			if (id_setOnCameraChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnCameraChangeListener_ == IntPtr.Zero)
				id_setOnCameraChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnCameraChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnCameraChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnCameraChangeListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The cached ID and Handle are both needed; the ID names the method, and Handle
				// names the Java object that runs it.
				JNIEnv.CallVoidMethod (Handle, id_setOnCameraChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnCameraChangeListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnGroundOverlayClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnGroundOverlayClickListener']]"
		[global::Android.Runtime.Register ("setOnGroundOverlayClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnGroundOverlayClickListener;)V", "")]
		public unsafe void SetOnGroundOverlayClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListener p0)
		{
			// The GroundOverlayClick event installs and clears its listener through this setter,
			// in the same way CameraChange uses its own setter.
			if (id_setOnGroundOverlayClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnGroundOverlayClickListener_ == IntPtr.Zero)
				id_setOnGroundOverlayClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnGroundOverlayClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnGroundOverlayClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnGroundOverlayClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnGroundOverlayClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnGroundOverlayClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnIndoorStateChangeListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnIndoorStateChangeListener']]"
		[global::Android.Runtime.Register ("setOnIndoorStateChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnIndoorStateChangeListener;)V", "")]
		public unsafe void SetOnIndoorStateChangeListener (global::RensaRen.M4B.Maps.GoogleMap.IOnIndoorStateChangeListener p0)
		{
			// Every setter wrapper has its own cached ID field, so a lookup for one method never
			// fills in another. When a block like this is copied for a new Java method, the field
			// name and the Java name and signature must all be changed together.
			if (id_setOnIndoorStateChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnIndoorStateChangeListener_ == IntPtr.Zero)
				id_setOnIndoorStateChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnIndoorStateChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnIndoorStateChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnIndoorStateChangeListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Like the other setters, this one sends a single listener reference and reads no
				// result back.
				JNIEnv.CallVoidMethod (Handle, id_setOnIndoorStateChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnIndoorStateChangeListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnInfoWindowClickListener']]"
		[global::Android.Runtime.Register ("setOnInfoWindowClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowClickListener;)V", "")]
		public unsafe void SetOnInfoWindowClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnInfoWindowClickListener p0)
		{
			// Info-window click, close and long-click listeners are three separate Java methods,
			// each with its own ID field and signature string.
			if (id_setOnInfoWindowClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowClickListener_ == IntPtr.Zero)
				id_setOnInfoWindowClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoWindowClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnInfoWindowClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnInfoWindowCloseListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnInfoWindowCloseListener']]"
		[global::Android.Runtime.Register ("setOnInfoWindowCloseListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowCloseListener;)V", "")]
		public unsafe void SetOnInfoWindowCloseListener (global::RensaRen.M4B.Maps.GoogleMap.IOnInfoWindowCloseListener p0)
		{
			// The buffer size must equal the number of parameters in the signature string; here
			// that is one slot for one object parameter.
			if (id_setOnInfoWindowCloseListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowCloseListener_ == IntPtr.Zero)
				id_setOnInfoWindowCloseListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowCloseListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoWindowCloseListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowCloseListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The call goes through the same CallVoidMethod path as the other setters,
				// differing only in the cached ID it passes.
				JNIEnv.CallVoidMethod (Handle, id_setOnInfoWindowCloseListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowCloseListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnInfoWindowLongClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnInfoWindowLongClickListener']]"
		[global::Android.Runtime.Register ("setOnInfoWindowLongClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowLongClickListener;)V", "")]
		public unsafe void SetOnInfoWindowLongClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnInfoWindowLongClickListener p0)
		{
			// The long-click registration is independent of the click registration above, so
			// setting one does not touch the other's cached ID or argument.
			if (id_setOnInfoWindowLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowLongClickListener_ == IntPtr.Zero)
				id_setOnInfoWindowLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowLongClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoWindowLongClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnInfoWindowLongClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnInfoWindowLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnInfoWindowLongClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMapClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMapClickListener']]"
		[global::Android.Runtime.Register ("setOnMapClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapClickListener;)V", "")]
		public unsafe void SetOnMapClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMapClickListener p0)
		{
			// This setter has no event wrapper in this class, so map clicks are reached only by
			// passing a listener object here.
			if (id_setOnMapClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapClickListener_ == IntPtr.Zero)
				id_setOnMapClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMapClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMapClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMapLoadedCallback' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMapLoadedCallback']]"
		[global::Android.Runtime.Register ("setOnMapLoadedCallback", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapLoadedCallback;)V", "")]
		public unsafe void SetOnMapLoadedCallback (global::RensaRen.M4B.Maps.GoogleMap.IOnMapLoadedCallback p0)
		{
			// Although the type is named a callback rather than a listener, it is registered the
			// same way: one object argument and a void result.
			if (id_setOnMapLoadedCallback_Lcom_google_android_m4b_maps_GoogleMap_OnMapLoadedCallback_ == IntPtr.Zero)
				id_setOnMapLoadedCallback_Lcom_google_android_m4b_maps_GoogleMap_OnMapLoadedCallback_ = JNIEnv.GetMethodID (class_ref, "setOnMapLoadedCallback", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapLoadedCallback;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMapLoadedCallback_Lcom_google_android_m4b_maps_GoogleMap_OnMapLoadedCallback_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMapLongClickListener']]"
		[global::Android.Runtime.Register ("setOnMapLongClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapLongClickListener;)V", "")]
		public unsafe void SetOnMapLongClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMapLongClickListener p0)
		{
			// The long-click setter follows the same pattern as the map-click setter, but it has
			// its own Java name and its own cached ID.
			if (id_setOnMapLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapLongClickListener_ == IntPtr.Zero)
				id_setOnMapLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapLongClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMapLongClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMapLongClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMapLongClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMapLongClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMarkerClickListener']]"
		[global::Android.Runtime.Register ("setOnMarkerClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMarkerClickListener;)V", "")]
		public unsafe void SetOnMarkerClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMarkerClickListener p0)
		{
			// The signature string spells out the fully qualified, slash-separated Java type of
			// the nested listener interface.
			if (id_setOnMarkerClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerClickListener_ == IntPtr.Zero)
				id_setOnMarkerClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMarkerClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMarkerClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMarkerClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMarkerDragListener']]"
		[global::Android.Runtime.Register ("setOnMarkerDragListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMarkerDragListener;)V", "")]
		public unsafe void SetOnMarkerDragListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener p0)
		{
			// The drag listener is registered with one reference like the others; any drag phases
			// it reports are handled by the listener object, not by this wrapper.
			if (id_setOnMarkerDragListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerDragListener_ == IntPtr.Zero)
				id_setOnMarkerDragListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerDragListener_ = JNIEnv.GetMethodID (class_ref, "setOnMarkerDragListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMarkerDragListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMarkerDragListener_Lcom_google_android_m4b_maps_GoogleMap_OnMarkerDragListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMyLocationButtonClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMyLocationButtonClickListener']]"
		[global::Android.Runtime.Register ("setOnMyLocationButtonClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMyLocationButtonClickListener;)V", "")]
		public unsafe void SetOnMyLocationButtonClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMyLocationButtonClickListener p0)
		{
			// This field holds the ID for the location-button click setter, keyed by the full
			// parameter type in its name.
			if (id_setOnMyLocationButtonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationButtonClickListener_ == IntPtr.Zero)
				id_setOnMyLocationButtonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationButtonClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMyLocationButtonClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMyLocationButtonClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMyLocationButtonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationButtonClickListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// The attribute makes C# callers get an obsolete warning at compile time; the JNI call
		/// below works the same as in the other setters.
		/// </summary>
		[global::System.ObsoleteAttribute (@"deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnMyLocationChangeListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnMyLocationChangeListener']]"
		[global::Android.Runtime.Register ("setOnMyLocationChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMyLocationChangeListener;)V", "")]
		public unsafe void SetOnMyLocationChangeListener (global::RensaRen.M4B.Maps.GoogleMap.IOnMyLocationChangeListener p0)
		{
			// The cached-ID check does not depend on the Obsolete attribute, so the method still
			// binds lazily on its first call.
			if (id_setOnMyLocationChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationChangeListener_ == IntPtr.Zero)
				id_setOnMyLocationChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnMyLocationChangeListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnMyLocationChangeListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnMyLocationChangeListener_Lcom_google_android_m4b_maps_GoogleMap_OnMyLocationChangeListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnPoiClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnPoiClickListener']]"
		[global::Android.Runtime.Register ("setOnPoiClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPoiClickListener;)V", "")]
		public unsafe void SetOnPoiClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnPoiClickListener p0)
		{
			// POI click registration follows the same one-slot pattern.
			if (id_setOnPoiClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPoiClickListener_ == IntPtr.Zero)
				id_setOnPoiClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPoiClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnPoiClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPoiClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnPoiClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPoiClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnPolygonClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnPolygonClickListener']]"
		[global::Android.Runtime.Register ("setOnPolygonClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPolygonClickListener;)V", "")]
		public unsafe void SetOnPolygonClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnPolygonClickListener p0)
		{
			// The polygon-click and polyline-click setters differ only in their Java names,
			// signatures and ID fields.
			if (id_setOnPolygonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolygonClickListener_ == IntPtr.Zero)
				id_setOnPolygonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolygonClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnPolygonClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPolygonClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnPolygonClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolygonClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='GoogleMap.OnPolylineClickListener']]"
		[global::Android.Runtime.Register ("setOnPolylineClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPolylineClickListener;)V", "")]
		public unsafe void SetOnPolylineClickListener (global::RensaRen.M4B.Maps.GoogleMap.IOnPolylineClickListener p0)
		{
			// The field name encodes the Java parameter type, which keeps the IDs apart for
			// methods whose names share a common prefix.
			if (id_setOnPolylineClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolylineClickListener_ == IntPtr.Zero)
				id_setOnPolylineClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolylineClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnPolylineClickListener", "(Lcom/google/android/m4b/maps/GoogleMap$OnPolylineClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOnPolylineClickListener_Lcom_google_android_m4b_maps_GoogleMap_OnPolylineClickListener_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='setPadding' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("setPadding", "(IIII)V", "")]
		public unsafe void SetPadding (int p0, int p1, int p2, int p3)
		{
			// "(IIII)V" means four int parameters and no result.
			if (id_setPadding_IIII == IntPtr.Zero)
				id_setPadding_IIII = JNIEnv.GetMethodID (class_ref, "setPadding", "(IIII)V");
			try {
				// The four slots are filled in parameter order. SetPadding(10, 20, 30, 40) puts 10
				// in slot 0 and 40 in slot 3, and Java receives them in that order, so swapping
				// two assignments swaps the values Java sees.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The four ints are passed as they are, with no range check or unit conversion on
				// this side.
				JNIEnv.CallVoidMethod (Handle, id_setPadding_IIII, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='snapshot' and count(parameter)=1 and parameter[1][@type='GoogleMap.SnapshotReadyCallback']]"
		[global::Android.Runtime.Register ("snapshot", "(Lcom/google/android/m4b/maps/GoogleMap$SnapshotReadyCallback;)V", "")]
		public unsafe void Snapshot (global::RensaRen.M4B.Maps.GoogleMap.ISnapshotReadyCallback p0)
		{
			// Both snapshot overloads share the Java name "snapshot" but have different
			// signatures. Each caches its own ID in a field whose name spells out its full
			// parameter list.
			if (id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_ == IntPtr.Zero)
				id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_ = JNIEnv.GetMethodID (class_ref, "snapshot", "(Lcom/google/android/m4b/maps/GoogleMap$SnapshotReadyCallback;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The callback reference in slot 0 is what the Java side is given for delivering
				// the snapshot result.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='snapshot' and count(parameter)=2 and parameter[1][@type='GoogleMap.SnapshotReadyCallback'] and parameter[2][@type='android.graphics.Bitmap']]"
		[global::Android.Runtime.Register ("snapshot", "(Lcom/google/android/m4b/maps/GoogleMap$SnapshotReadyCallback;Landroid/graphics/Bitmap;)V", "")]
		public unsafe void Snapshot (global::RensaRen.M4B.Maps.GoogleMap.ISnapshotReadyCallback p0, global::Android.Graphics.Bitmap p1)
		{
			// This overload's signature adds an android.graphics.Bitmap parameter after the
			// callback, so its lookup needs the longer signature string.
			if (id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "snapshot", "(Lcom/google/android/m4b/maps/GoogleMap$SnapshotReadyCallback;Landroid/graphics/Bitmap;)V");
			try {
				// Two slots are needed: the callback goes in slot 0 and the bitmap in slot 1,
				// matching the order in the signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The bitmap is not checked here; a null bitmap is sent as a null Java reference.
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_snapshot_Lcom_google_android_m4b_maps_GoogleMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/method[@name='stopAnimation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopAnimation", "()V", "")]
		public void StopAnimation ()
		{
			// With no parameters, the signature is just "()V".
			if (id_stopAnimation == IntPtr.Zero)
				id_stopAnimation = JNIEnv.GetMethodID (class_ref, "stopAnimation", "()V");
			try {
				// The argument-free CallVoidMethod overload is used, so this method needs no
				// buffer and is not marked unsafe.
				JNIEnv.CallVoidMethod (Handle, id_stopAnimation);
			} finally {
			}
		}

		#region Events

		/// <summary>
		/// Exposes camera-change callbacks as a C# event backed by one shared listener object,
		/// which is held through weak_implementor_SetOnCameraChangeListener.
		/// </summary>
		public event EventHandler<global::RensaRen.M4B.Maps.GoogleMap.CameraChangeEventArgs> CameraChange {
			add {
				// AddEventHandler reuses the listener in the weak reference if it is still alive.
				// Otherwise it builds a new one with the factory, stores it, and installs it
				// through SetOnCameraChangeListener. Either way, the last lambda appends value to
				// that listener's Handler, so two subscribers share one Java registration.
				global::Java.Interop.EventHelper.AddEventHandler<global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListener, global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor> (
						ref weak_implementor_SetOnCameraChangeListener,
						__CreateIOnCameraChangeListenerImplementor,
						SetOnCameraChangeListener,
						__h => ((global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor) __h).Handler += value);
			}
			// RemoveEventHandler first takes value off the shared listener's Handler. If __IsEmpty
			// then reports no handlers left, it calls SetOnCameraChangeListener(null) and clears
			// the weak reference, so the next add creates and installs a fresh listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListener, global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor> (
						ref weak_implementor_SetOnCameraChangeListener,
						global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor.__IsEmpty,
						__v => SetOnCameraChangeListener (null),
						__h => ((global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor) __h).Handler -= value);
			}
		}

		/// <summary>
		/// This factory is passed to AddEventHandler and called there only when no live listener
		/// exists.
		/// </summary>
		private global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor __CreateIOnCameraChangeListenerImplementor ()
		{
			// The new listener is constructed with this map instance as its argument.
			return new global::RensaRen.M4B.Maps.GoogleMap.IOnCameraChangeListenerImplementor (this);
		}

		/// <summary>
		/// Follows the same pattern as CameraChange, but with its own weak reference, so the two
		/// events never share a listener object.
		/// </summary>
		public event EventHandler<global::RensaRen.M4B.Maps.GoogleMap.GroundOverlayClickEventArgs> GroundOverlayClick {
			add {
				// The first subscriber creates a listener and installs it through
				// SetOnGroundOverlayClickListener; later subscribers are appended to the existing
				// listener's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListener, global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor> (
						ref weak_implementor_SetOnGroundOverlayClickListener,
						__CreateIOnGroundOverlayClickListenerImplementor,
						SetOnGroundOverlayClickListener,
						__h => ((global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor) __h).Handler += value);
			}
			// After the last handler is removed, the Java registration is cleared by passing null
			// to the setter, and the weak reference is reset.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListener, global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor> (
						ref weak_implementor_SetOnGroundOverlayClickListener,
						global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor.__IsEmpty,
						__v => SetOnGroundOverlayClickListener (null),
						__h => ((global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor) __h).Handler -= value);
			}
		}

		/// <summary>
		/// This factory serves GroundOverlayClick only; it is called by AddEventHandler when the
		/// weak reference has no live target.
		/// </summary>
		private global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor __CreateIOnGroundOverlayClickListenerImplementor ()
		{
			// Like the camera-change factory, it passes this map to the listener's constructor.
			return new global::RensaRen.M4B.Maps.GoogleMap.IOnGroundOverlayClickListenerImplementor (this);
		}
		#endregion
	}
}
