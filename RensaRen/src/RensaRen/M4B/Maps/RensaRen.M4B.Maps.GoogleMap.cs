/*
 * Declares the C# side of the Java callback interfaces nested in the Java map class, so managed
 * objects can implement them and be handed to Java as listeners. Each nested interface's Register
 * attribute ties it to its Java name, where $ marks nesting, and to an Invoker type that wraps a
 * Java-side implementation. Each method's Register attribute carries its Java name, a JNI type
 * descriptor and a connector string. When Java calls a listener method, the runtime follows the
 * connector to a handler that forwards the call to the managed method. The outer class is only a
 * shell, with DoNotGenerateAcw set so no Java callable wrapper is built for a class Java already
 * has.
 */
using System;
using Android.Runtime;
using Android.Locations;
using Android.Graphics;

namespace RensaRen.M4B.Maps {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']"
	[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap", DoNotGenerateAcw=true)]
	public sealed partial class GoogleMap : Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnCameraChangeListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnCameraChangeListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnCameraChangeListenerInvoker")]
		public interface IOnCameraChangeListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The three arguments must stay in step with the C# signature below. "onCameraChange"
			/// is the Java method name. The descriptor reads as one argument of class
			/// CameraPosition, written L...; with slashes, and V for a void return. The connector
			/// names a handler getter on the nested Invoker inside the RensaRen assembly.
			/// </summary>
			[global::Android.Runtime.Register ("onCameraChange", "(Lcom/google/android/m4b/maps/model/CameraPosition;)V", "GetOnCameraChange_Lcom_google_android_m4b_maps_model_CameraPosition_Handler:RensaRen.M4B.Maps.GoogleMap/IOnCameraChangeListenerInvoker, RensaRen")]
			void OnCameraChange (RensaRen.M4B.Maps.Model.CameraPosition p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnGroundOverlayClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnGroundOverlayClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnGroundOverlayClickListenerInvoker")]
		public interface IOnGroundOverlayClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The connector has the form "Getter:Type, Assembly". The getter name mirrors the
			/// method name plus its descriptor, with slashes and semicolons turned into underscores
			/// and a _Handler suffix. For example,
			/// Lcom/google/android/m4b/maps/model/GroundOverlay; becomes
			/// _Lcom_google_android_m4b_maps_model_GroundOverlay_Handler.
			/// </summary>
			[global::Android.Runtime.Register ("onGroundOverlayClick", "(Lcom/google/android/m4b/maps/model/GroundOverlay;)V", "GetOnGroundOverlayClick_Lcom_google_android_m4b_maps_model_GroundOverlay_Handler:RensaRen.M4B.Maps.GoogleMap/IOnGroundOverlayClickListenerInvoker, RensaRen")]
			void OnGroundOverlayClick (RensaRen.M4B.Maps.Model.GroundOverlay p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnIndoorStateChangeListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnIndoorStateChangeListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnIndoorStateChangeListenerInvoker")]
		public interface IOnIndoorStateChangeListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// "()V" means no arguments and a void return, so the getter name carries no type
			/// suffix: GetOnIndoorBuildingFocusedHandler. This interface has two methods, and an
			/// implementer must supply both, since Java can call either one.
			/// </summary>
			[global::Android.Runtime.Register ("onIndoorBuildingFocused", "()V", "GetOnIndoorBuildingFocusedHandler:RensaRen.M4B.Maps.GoogleMap/IOnIndoorStateChangeListenerInvoker, RensaRen")]
			void OnIndoorBuildingFocused ();

			/// <summary>
			/// Unlike the focus callback above, this one receives an argument: the IndoorBuilding
			/// model object named by the descriptor. Both methods of the interface share the same
			/// Invoker target in their connectors.
			/// </summary>
			[global::Android.Runtime.Register ("onIndoorLevelActivated", "(Lcom/google/android/m4b/maps/model/IndoorBuilding;)V", "GetOnIndoorLevelActivated_Lcom_google_android_m4b_maps_model_IndoorBuilding_Handler:RensaRen.M4B.Maps.GoogleMap/IOnIndoorStateChangeListenerInvoker, RensaRen")]
			void OnIndoorLevelActivated (RensaRen.M4B.Maps.Model.IndoorBuilding p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnInfoWindowClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnInfoWindowClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowClickListenerInvoker")]
		public interface IOnInfoWindowClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// This is the first of three marker callbacks in a row (info window click, close and
			/// long click) that share the same Marker descriptor. Only the Java method name and the
			/// nested Java interface name keep them apart.
			/// </summary>
			[global::Android.Runtime.Register ("onInfoWindowClick", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnInfoWindowClick_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowClickListenerInvoker, RensaRen")]
			void OnInfoWindowClick (RensaRen.M4B.Maps.Model.Marker p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnInfoWindowCloseListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnInfoWindowCloseListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowCloseListenerInvoker")]
		public interface IOnInfoWindowCloseListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The descriptor matches the click callback above, so the Java name
			/// "onInfoWindowClose" and the $OnInfoWindowCloseListener registration are what bind
			/// this method to its own callback.
			/// </summary>
			[global::Android.Runtime.Register ("onInfoWindowClose", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnInfoWindowClose_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowCloseListenerInvoker, RensaRen")]
			void OnInfoWindowClose (RensaRen.M4B.Maps.Model.Marker p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnInfoWindowLongClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnInfoWindowLongClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowLongClickListenerInvoker")]
		public interface IOnInfoWindowLongClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Same Marker descriptor again. If the Java name in the attribute were changed, this
			/// method would no longer match the Java interface method it implements.
			/// </summary>
			[global::Android.Runtime.Register ("onInfoWindowLongClick", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnInfoWindowLongClick_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnInfoWindowLongClickListenerInvoker, RensaRen")]
			void OnInfoWindowLongClick (RensaRen.M4B.Maps.Model.Marker p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMapClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMapClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMapClickListenerInvoker")]
		public interface IOnMapClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The tapped point arrives as the bound LatLng model type, per the descriptor's single
			/// object argument and void return.
			/// </summary>
			[global::Android.Runtime.Register ("onMapClick", "(Lcom/google/android/m4b/maps/model/LatLng;)V", "GetOnMapClick_Lcom_google_android_m4b_maps_model_LatLng_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMapClickListenerInvoker, RensaRen")]
			void OnMapClick (RensaRen.M4B.Maps.Model.LatLng p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMapLoadedCallback']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMapLoadedCallback", "", "RensaRen.M4B.Maps.GoogleMap/IOnMapLoadedCallbackInvoker")]
		public interface IOnMapLoadedCallback : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// A no-argument, void callback like the indoor focus one, so its handler getter name
			/// has no type suffix.
			/// </summary>
			[global::Android.Runtime.Register ("onMapLoaded", "()V", "GetOnMapLoadedHandler:RensaRen.M4B.Maps.GoogleMap/IOnMapLoadedCallbackInvoker, RensaRen")]
			void OnMapLoaded ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMapLongClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMapLongClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMapLongClickListenerInvoker")]
		public interface IOnMapLongClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// This has the same LatLng descriptor as the map click callback. A long press and a
			/// tap are kept apart only by the Java method name and by the separate nested
			/// interface.
			/// </summary>
			[global::Android.Runtime.Register ("onMapLongClick", "(Lcom/google/android/m4b/maps/model/LatLng;)V", "GetOnMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMapLongClickListenerInvoker, RensaRen")]
			void OnMapLongClick (RensaRen.M4B.Maps.Model.LatLng p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMarkerClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMarkerClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMarkerClickListenerInvoker")]
		public interface IOnMarkerClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The descriptor ends in Z, the JNI code for a Java boolean, so the C# method returns
			/// bool. That value is passed back to the Java caller rather than discarded, as it is
			/// for the V callbacks.
			/// </summary>
			[global::Android.Runtime.Register ("onMarkerClick", "(Lcom/google/android/m4b/maps/model/Marker;)Z", "GetOnMarkerClick_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMarkerClickListenerInvoker, RensaRen")]
			bool OnMarkerClick (RensaRen.M4B.Maps.Model.Marker p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMarkerDragListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMarkerDragListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMarkerDragListenerInvoker")]
		public interface IOnMarkerDragListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The drag interface has three methods, each with the same Marker descriptor, and an
			/// implementer must provide all three. They are declared in alphabetical order of their
			/// Java names, which says nothing about the order in which Java fires them.
			/// </summary>
			[global::Android.Runtime.Register ("onMarkerDrag", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMarkerDragListenerInvoker, RensaRen")]
			void OnMarkerDrag (RensaRen.M4B.Maps.Model.Marker p0);

			/// <summary>
			/// The getter name differs from the drag callback above only in the method part
			/// (GetOnMarkerDragEnd_...). The assembly-qualified Invoker type is the same for all
			/// three drag methods.
			/// </summary>
			[global::Android.Runtime.Register ("onMarkerDragEnd", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMarkerDragListenerInvoker, RensaRen")]
			void OnMarkerDragEnd (RensaRen.M4B.Maps.Model.Marker p0);

			/// <summary>
			/// This is the last of the three drag callbacks. Its Java name, onMarkerDragStart, must
			/// match exactly, because Java finds the method by name and descriptor together.
			/// </summary>
			[global::Android.Runtime.Register ("onMarkerDragStart", "(Lcom/google/android/m4b/maps/model/Marker;)V", "GetOnMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMarkerDragListenerInvoker, RensaRen")]
			void OnMarkerDragStart (RensaRen.M4B.Maps.Model.Marker p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMyLocationButtonClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMyLocationButtonClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMyLocationButtonClickListenerInvoker")]
		public interface IOnMyLocationButtonClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// "()Z" means no arguments and a boolean result, so this is the one click callback
			/// here that both takes nothing and returns a value to Java.
			/// </summary>
			[global::Android.Runtime.Register ("onMyLocationButtonClick", "()Z", "GetOnMyLocationButtonClickHandler:RensaRen.M4B.Maps.GoogleMap/IOnMyLocationButtonClickListenerInvoker, RensaRen")]
			bool OnMyLocationButtonClick ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnMyLocationChangeListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMyLocationChangeListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnMyLocationChangeListenerInvoker")]
		[global::System.Obsolete ("This class is obsoleted in this android platform")]
		public interface IOnMyLocationChangeListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The argument here is the Android platform Location class
			/// (android/location/Location), not a type from the map's model namespace. Because the
			/// interface is marked Obsolete, implementing or referencing it produces a compiler
			/// warning.
			/// </summary>
			[global::Android.Runtime.Register ("onMyLocationChange", "(Landroid/location/Location;)V", "GetOnMyLocationChange_Landroid_location_Location_Handler:RensaRen.M4B.Maps.GoogleMap/IOnMyLocationChangeListenerInvoker, RensaRen")]
			void OnMyLocationChange (global::Android.Locations.Location p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnPoiClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnPoiClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnPoiClickListenerInvoker")]
		public interface IOnPoiClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The tapped point of interest arrives as the PointOfInterest model type, the only
			/// callback here with that descriptor.
			/// </summary>
			[global::Android.Runtime.Register ("onPoiClick", "(Lcom/google/android/m4b/maps/model/PointOfInterest;)V", "GetOnPoiClick_Lcom_google_android_m4b_maps_model_PointOfInterest_Handler:RensaRen.M4B.Maps.GoogleMap/IOnPoiClickListenerInvoker, RensaRen")]
			void OnPoiClick (RensaRen.M4B.Maps.Model.PointOfInterest p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnPolygonClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnPolygonClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnPolygonClickListenerInvoker")]
		public interface IOnPolygonClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The polygon click and polyline click callbacks below follow the same single-object,
			/// void pattern. Each names its own model class in the descriptor and in the getter
			/// suffix.
			/// </summary>
			[global::Android.Runtime.Register ("onPolygonClick", "(Lcom/google/android/m4b/maps/model/Polygon;)V", "GetOnPolygonClick_Lcom_google_android_m4b_maps_model_Polygon_Handler:RensaRen.M4B.Maps.GoogleMap/IOnPolygonClickListenerInvoker, RensaRen")]
			void OnPolygonClick (RensaRen.M4B.Maps.Model.Polygon p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.OnPolylineClickListener']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnPolylineClickListener", "", "RensaRen.M4B.Maps.GoogleMap/IOnPolylineClickListenerInvoker")]
		public interface IOnPolylineClickListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Polyline and Polygon are distinct Java classes, so this descriptor and getter differ
			/// from the polygon callback above even though the shape of the call is the same.
			/// </summary>
			[global::Android.Runtime.Register ("onPolylineClick", "(Lcom/google/android/m4b/maps/model/Polyline;)V", "GetOnPolylineClick_Lcom_google_android_m4b_maps_model_Polyline_Handler:RensaRen.M4B.Maps.GoogleMap/IOnPolylineClickListenerInvoker, RensaRen")]
			void OnPolylineClick (RensaRen.M4B.Maps.Model.Polyline p0);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.m4b.maps']/class[@name='GoogleMap']/interface[@name='GoogleMap.SnapshotReadyCallback']"
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$SnapshotReadyCallback", "", "RensaRen.M4B.Maps.GoogleMap/ISnapshotReadyCallbackInvoker")]
		public interface ISnapshotReadyCallback : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The snapshot arrives as the Android platform Bitmap (android/graphics/Bitmap), fully
			/// qualified with global:: like the other platform types here. It is the final callback
			/// interface nested in the map class.
			/// </summary>
			[global::Android.Runtime.Register ("onSnapshotReady", "(Landroid/graphics/Bitmap;)V", "GetOnSnapshotReady_Landroid_graphics_Bitmap_Handler:RensaRen.M4B.Maps.GoogleMap/ISnapshotReadyCallbackInvoker, RensaRen")]
			void OnSnapshotReady (global::Android.Graphics.Bitmap p0);

		}
	}
}
