/*
 * Connects the Java listener interfaces nested in the com/google/android/m4b/maps GoogleMap class
 * to .NET through JNI, in both directions. Each Invoker class wraps a Java object that already
 * implements one listener: it checks the handle's type, keeps a global reference to that object's
 * class, and turns a managed call such as OnMarkerClick into a JNI call on the Java method. Each
 * Invoker's static n_ method and cached delegate let Java calls reach the managed peer. Each
 * Implementor class works the other way: a Java object created from managed code whose listener
 * methods raise .NET EventHandler fields with a sender and an EventArgs object. Method IDs and
 * native delegates are looked up on first use and cached in fields.
 */
using System;
using Android.Runtime;
using RensaRen.M4B.Maps.Model;
using Android.Views;
using Android.Graphics;
using Android.Content;

namespace RensaRen.M4B.Maps
{
	public sealed partial class GoogleMap : global::Java.Lang.Object {

		internal partial class IOnMapLoadedCallbackInvoker : global::Java.Lang.Object, GoogleMap.IOnMapLoadedCallback {

			/// <summary>
			/// Resolved once per type when the class is initialised, so every type check against
			/// this interface reuses the same class reference instead of searching by name each
			/// time.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/GoogleMap$OnMapLoadedCallback");

			/// <summary>
			/// Validate runs before the base constructor takes ownership of the handle, so a
			/// wrong-typed object is rejected before it gets a managed peer. The object's runtime
			/// class is then kept as a global reference because a local reference stops being valid
			/// once the current native frame returns. The local reference is deleted straight away
			/// so it does not stay in the JNI local reference table.
			/// </summary>
			public IOnMapLoadedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Reports the Java class of the wrapped object, not the interface, to the
			/// Java.Lang.Object base, together with the managed type given in ThresholdType below.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMap.IOnMapLoadedCallbackInvoker); }
			}

			/// <summary>
			/// Builds the native-callable delegate only on the first request and keeps it in a
			/// static field, so all instances share one delegate.
			/// </summary>
			static Delegate GetOnMapLoadedHandler ()
			{
				if (cb_onMapLoaded == null)
					cb_onMapLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapLoaded);
				return cb_onMapLoaded;
			}

			/// <summary>
			/// Java calls this with the raw JNI environment and the receiver's handle.
			/// DoNotTransfer leaves the handle owned by the Java caller while the managed peer is
			/// looked up, and the call is then forwarded to that peer.
			/// </summary>
			static void n_OnMapLoaded (IntPtr jnienv, IntPtr native__this)
			{
				GoogleMap.IOnMapLoadedCallback __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMapLoadedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLoaded ();
			}

			/// <summary>
			/// The method ID is fetched once per instance from the stored class reference and then
			/// reused. "()V" is the JNI signature for no arguments and a void return.
			/// </summary>
			public void OnMapLoaded ()
			{
				if (id_onMapLoaded == IntPtr.Zero)
					id_onMapLoaded = JNIEnv.GetMethodID (class_ref, "onMapLoaded", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMapLoaded);
			}
		}

		/// <summary>
		/// Carries the LatLng from a long click, under its parameter name p0, to handlers attached
		/// to an IOnMapLongClickListenerImplementor.
		/// </summary>
		public class MapLongClickEventArgs : global::System.EventArgs {
			public MapLongClickEventArgs (RensaRen.M4B.Maps.Model.LatLng p0)
			{
				this.p0 = p0;
			}

			RensaRen.M4B.Maps.Model.LatLng p0;
			public RensaRen.M4B.Maps.Model.LatLng P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// DoNotGenerateAcw means no Java-side wrapper class is produced for this type, because it
		/// only wraps objects that already implement the Java interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMapLongClickListener", DoNotGenerateAcw=true)]
		internal class IOnMapLongClickListenerInvoker : global::Java.Lang.Object, GoogleMap.IOnMapLongClickListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/GoogleMap$OnMapLongClickListener");
			/// <summary>
			/// Global reference to the wrapped object's own class. It is set in the constructor and
			/// released and zeroed in Dispose.
			/// </summary>
			IntPtr class_ref;
			static System.Delegate cb_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_;

			/// <summary>
			/// Hides the inherited static GetObject so callers receive the listener interface type
			/// directly.
			/// </summary>
			public new static RensaRen.M4B.Maps.GoogleMap.IOnMapLongClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMapLongClickListener> (handle, transfer);
			}

			/// <summary>
			/// Returns the handle unchanged when it is an instance of the listener interface.
			/// Otherwise it throws InvalidCastException, and the message names both the object's
			/// actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.GoogleMap.OnMapLongClickListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a second Dispose call skips
			/// DeleteGlobalRef. The base class is disposed last, after this class's own reference
			/// is gone.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMapLongClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMap.IOnMapLongClickListenerInvoker); }
			}

			/// <summary>
			/// Same lazy, shared caching as the other handler getters. The delegate takes the
			/// environment, the receiver handle and the LatLng handle.
			/// </summary>
			static Delegate GetOnMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_Handler ()
			{
				if (cb_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_ == null)
					cb_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_);
				return cb_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_;
			}

			/// <summary>
			/// Both the receiver and the LatLng argument are wrapped with DoNotTransfer, because
			/// their references belong to the Java caller for the length of the call.
			/// </summary>
			static void n_OnMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				GoogleMap.IOnMapLongClickListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMapLongClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.LatLng p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLongClick (p0);
			}

			IntPtr id_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_;
			/// <summary>
			/// A stack-allocated array of one JValue holds the single argument. The signature
			/// string names the model LatLng class and a void return, and it must match the Java
			/// method exactly, or GetMethodID fails.
			/// </summary>
			public unsafe void OnMapLongClick (RensaRen.M4B.Maps.Model.LatLng p0)
			{
				if (id_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_ == IntPtr.Zero)
					id_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_ = JNIEnv.GetMethodID (class_ref, "onMapLongClick", "(Lcom/google/android/m4b/maps/model/LatLng;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMapLongClick_Lcom_google_android_m4b_maps_model_LatLng_, __args);
			}
		}

		/// <summary>
		/// The registered name is the Java class that is instantiated for this managed listener.
		/// Java calls to onMapLongClick on that object arrive at OnMapLongClick here.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/GoogleMap_OnMapLongClickListenerImplementor")]
		internal sealed class IOnMapLongClickListenerImplementor : global::Java.Lang.Object, GoogleMap.IOnMapLongClickListener {
			/// <summary>
			/// Passed as the sender argument of every event raised by this implementor.
			/// </summary>
			object sender;
			/// <summary>
			/// A public multicast field, so several handlers can be combined with +=. While it is
			/// null, callbacks are dropped.
			/// </summary>
			public EventHandler<GoogleMap.MapLongClickEventArgs> Handler;

			/// <summary>
			/// StartCreateInstance produces the new object's handle for the no-argument
			/// constructor, and the base takes over that local reference. FinishCreateInstance then
			/// runs the "()V" constructor on the handle the base now holds.
			/// </summary>
			public IOnMapLongClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/GoogleMap_OnMapLongClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Copying the field into a local means a handler removed between the null check and
			/// the call cannot cause a NullReferenceException. A new args object is made for each
			/// callback.
			/// </summary>
			public void OnMapLongClick (RensaRen.M4B.Maps.Model.LatLng p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new GoogleMap.MapLongClickEventArgs (p0));
			}

			/// <summary>
			/// Lets the owning code check whether any subscriber is left on this implementor.
			/// </summary>
			internal static bool __IsEmpty (GoogleMap.IOnMapLongClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Handled can be set by handlers, and its final value becomes the boolean result returned
		/// to Java.
		/// </summary>
		public class MarkerClickEventArgs : global::System.EventArgs {
			public MarkerClickEventArgs (bool handled, RensaRen.M4B.Maps.Model.Marker p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
			/// <summary>
			/// The Marker that was clicked, exposed read-only as P0.
			/// </summary>
			RensaRen.M4B.Maps.Model.Marker p0;
			public RensaRen.M4B.Maps.Model.Marker P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMarkerClickListener", DoNotGenerateAcw=true)]
		internal class IOnMarkerClickListenerInvoker : global::Java.Lang.Object, GoogleMap.IOnMarkerClickListener {

			/// <summary>
			/// Type-checking reference for the marker click interface, used by Validate below.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/GoogleMap$OnMarkerClickListener");
			IntPtr class_ref;
			static System.Delegate cb_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_;

			public new static RensaRen.M4B.Maps.GoogleMap.IOnMarkerClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.GoogleMap.OnMarkerClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMarkerClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMap.IOnMarkerClickListenerInvoker); }
			}

			/// <summary>
			/// The callback delegate returns Boolean, so the result of the managed listener flows
			/// back to the Java caller.
			/// </summary>
			static Delegate GetOnMarkerClick_Lcom_google_android_m4b_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_ == null)
					cb_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, Boolean>) n_OnMarkerClick_Lcom_google_android_m4b_maps_model_Marker_);
				return cb_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_;
			}

			/// <summary>
			/// Returns the managed listener's answer unchanged to Java.
			/// </summary>
			static bool n_OnMarkerClick_Lcom_google_android_m4b_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				GoogleMap.IOnMarkerClickListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnMarkerClick (p0);
			}

			IntPtr id_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_;
			/// <summary>
			/// "Z" in the signature is the JNI code for a boolean return, which is why
			/// CallBooleanMethod is used instead of CallVoidMethod.
			/// </summary>
			public unsafe bool OnMarkerClick (RensaRen.M4B.Maps.Model.Marker p0)
			{
				if (id_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_ == IntPtr.Zero)
					id_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerClick", "(Lcom/google/android/m4b/maps/model/Marker;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onMarkerClick_Lcom_google_android_m4b_maps_model_Marker_, __args);
			}
		}

		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/GoogleMap_OnMarkerClickListenerImplementor")]
		internal sealed class IOnMarkerClickListenerImplementor : global::Java.Lang.Object, GoogleMap.IOnMarkerClickListener {
			object sender;
			public EventHandler<GoogleMap.MarkerClickEventArgs> Handler;

			public IOnMarkerClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/GoogleMap_OnMarkerClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// With no handler attached, this returns false. Otherwise the args start with Handled
			/// set to true, and each handler may change it. In a multicast chain the last write
			/// wins: if the first handler sets false and the second sets true, the result is true.
			/// </summary>
			public bool OnMarkerClick (RensaRen.M4B.Maps.Model.Marker p0)
			{
				var __h = Handler;
				if (__h == null)
					return false;

				var __e = new GoogleMap.MarkerClickEventArgs (true, p0);
				__h (sender, __e);
				return __e.Handled;
			}

			internal static bool __IsEmpty (GoogleMap.IOnMarkerClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Args for a drag update carrying the dragged Marker. The start and end events below each
		/// have their own args type of the same shape.
		/// </summary>
		public class MarkerDragEventArgs : global::System.EventArgs {
			public MarkerDragEventArgs (RensaRen.M4B.Maps.Model.Marker p0)
			{
				this.p0 = p0;
			}

			RensaRen.M4B.Maps.Model.Marker p0;
			public RensaRen.M4B.Maps.Model.Marker P0 {
				get { return p0; }
			}
		}

		public class MarkerDragEndEventArgs : global::System.EventArgs {
			public MarkerDragEndEventArgs (RensaRen.M4B.Maps.Model.Marker p0)
			{
				this.p0 = p0;
			}

			RensaRen.M4B.Maps.Model.Marker p0;
			public RensaRen.M4B.Maps.Model.Marker P0 {
				get { return p0; }
			}
		}

		public class MarkerDragStartEventArgs : global::System.EventArgs {
			public MarkerDragStartEventArgs (RensaRen.M4B.Maps.Model.Marker p0)
			{
				this.p0 = p0;
			}

			RensaRen.M4B.Maps.Model.Marker p0;
			public RensaRen.M4B.Maps.Model.Marker P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// One wrapper serves all three drag callbacks. They share class_ref, but each has its own
		/// cached method ID and static delegate.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMarkerDragListener", DoNotGenerateAcw=true)]
		internal class IOnMarkerDragListenerInvoker : global::Java.Lang.Object, GoogleMap.IOnMarkerDragListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/GoogleMap$OnMarkerDragListener");
			IntPtr class_ref;
			/// <summary>
			/// One static delegate field per drag callback, each filled on first request by its own
			/// getter below.
			/// </summary>
			static System.Delegate cb_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_;
			static System.Delegate cb_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_;
			static System.Delegate cb_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_;

			public new static RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.GoogleMap.OnMarkerDragListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMarkerDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMap.IOnMarkerDragListenerInvoker); }
			}

			static Delegate GetOnMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_ == null)
					cb_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_);
				return cb_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_;
			}

			/// <summary>
			/// The receiver and the Marker are both wrapped without taking ownership, then passed
			/// to OnMarkerDrag on the managed peer.
			/// </summary>
			static void n_OnMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				GoogleMap.IOnMarkerDragListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMarkerDrag (p0);
			}

			IntPtr id_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_;
			/// <summary>
			/// The method ID is cached per instance. The three drag methods share the signature
			/// shape, one Marker argument and a void return, and differ only in name.
			/// </summary>
			public unsafe void OnMarkerDrag (RensaRen.M4B.Maps.Model.Marker p0)
			{
				if (id_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_ == IntPtr.Zero)
					id_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDrag", "(Lcom/google/android/m4b/maps/model/Marker;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDrag_Lcom_google_android_m4b_maps_model_Marker_, __args);
			}

			static Delegate GetOnMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_ == null)
					cb_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_);
				return cb_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_;
			}

			/// <summary>
			/// Drag-end entry point from Java, working the same way as the drag update entry point.
			/// </summary>
			static void n_OnMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				GoogleMap.IOnMarkerDragListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMarkerDragEnd (p0);
			}

			IntPtr id_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_;
			/// <summary>
			/// Calls the Java onMarkerDragEnd with the Marker packed into a one-element JValue
			/// array.
			/// </summary>
			public unsafe void OnMarkerDragEnd (RensaRen.M4B.Maps.Model.Marker p0)
			{
				if (id_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_ == IntPtr.Zero)
					id_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDragEnd", "(Lcom/google/android/m4b/maps/model/Marker;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDragEnd_Lcom_google_android_m4b_maps_model_Marker_, __args);
			}

			static Delegate GetOnMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_ == null)
					cb_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_);
				return cb_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_;
			}

			/// <summary>
			/// Drag-start entry point from Java.
			/// </summary>
			static void n_OnMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				GoogleMap.IOnMarkerDragListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMarkerDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMarkerDragStart (p0);
			}

			IntPtr id_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_;
			/// <summary>
			/// Calls the Java onMarkerDragStart on the wrapped object.
			/// </summary>
			public unsafe void OnMarkerDragStart (RensaRen.M4B.Maps.Model.Marker p0)
			{
				if (id_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_ == IntPtr.Zero)
					id_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDragStart", "(Lcom/google/android/m4b/maps/model/Marker;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDragStart_Lcom_google_android_m4b_maps_model_Marker_, __args);
			}
		}

		/// <summary>
		/// A single Java object covers all three drag callbacks, so each callback raises only its
		/// own handler field.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/GoogleMap_OnMarkerDragListenerImplementor")]
		internal sealed class IOnMarkerDragListenerImplementor : global::Java.Lang.Object, GoogleMap.IOnMarkerDragListener {
			object sender;
			/// <summary>
			/// Each of these three handler fields is null until code subscribes to it, and the
			/// matching callback does nothing while its field is null.
			/// </summary>
			public EventHandler<GoogleMap.MarkerDragEventArgs> OnMarkerDragHandler;
			public EventHandler<GoogleMap.MarkerDragEndEventArgs> OnMarkerDragEndHandler;
			public EventHandler<GoogleMap.MarkerDragStartEventArgs> OnMarkerDragStartHandler;

			public IOnMarkerDragListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/GoogleMap_OnMarkerDragListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Raises only the drag-update handler, with fresh args holding the Marker.
			/// </summary>
			public void OnMarkerDrag (RensaRen.M4B.Maps.Model.Marker p0)
			{
				var __h = OnMarkerDragHandler;
				if (__h != null)
					__h (sender, new GoogleMap.MarkerDragEventArgs (p0));
			}

			/// <summary>
			/// Raises only the drag-end handler.
			/// </summary>
			public void OnMarkerDragEnd (RensaRen.M4B.Maps.Model.Marker p0)
			{
				var __h = OnMarkerDragEndHandler;
				if (__h != null)
					__h (sender, new GoogleMap.MarkerDragEndEventArgs (p0));
			}

			/// <summary>
			/// Raises only the drag-start handler.
			/// </summary>
			public void OnMarkerDragStart (RensaRen.M4B.Maps.Model.Marker p0)
			{
				var __h = OnMarkerDragStartHandler;
				if (__h != null)
					__h (sender, new GoogleMap.MarkerDragStartEventArgs (p0));
			}

			/// <summary>
			/// True only when all three handler fields are null. A single remaining subscriber on
			/// any of them keeps the implementor in use.
			/// </summary>
			internal static bool __IsEmpty (GoogleMap.IOnMarkerDragListenerImplementor value)
			{
				return value.OnMarkerDragHandler == null && value.OnMarkerDragEndHandler == null && value.OnMarkerDragStartHandler == null;
			}
		}

		/// <summary>
		/// Has no payload beyond Handled, because the Java callback takes no argument.
		/// </summary>
		public class MyLocationButtonClickEventArgs : global::System.EventArgs {
			public MyLocationButtonClickEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
		}

		[global::Android.Runtime.Register ("com/google/android/m4b/maps/GoogleMap$OnMyLocationButtonClickListener", DoNotGenerateAcw=true)]
		internal class IOnMyLocationButtonClickListenerInvoker : global::Java.Lang.Object, GoogleMap.IOnMyLocationButtonClickListener {

			/// <summary>
			/// Type-checking reference for the location button click interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/GoogleMap$OnMyLocationButtonClickListener");
			IntPtr class_ref;
			static System.Delegate cb_onMyLocationButtonClick;

			public new static RensaRen.M4B.Maps.GoogleMap.IOnMyLocationButtonClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMyLocationButtonClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.GoogleMap.OnMyLocationButtonClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMyLocationButtonClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMap.IOnMyLocationButtonClickListenerInvoker); }
			}

			/// <summary>
			/// The delegate takes only the environment and receiver handles and returns bool,
			/// matching a Java method with no arguments and a boolean result.
			/// </summary>
			static Delegate GetOnMyLocationButtonClickHandler ()
			{
				if (cb_onMyLocationButtonClick == null)
					cb_onMyLocationButtonClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnMyLocationButtonClick);
				return cb_onMyLocationButtonClick;
			}

			/// <summary>
			/// Resolves the managed peer without taking ownership and returns its answer to Java.
			/// </summary>
			static bool n_OnMyLocationButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				GoogleMap.IOnMyLocationButtonClickListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.GoogleMap.IOnMyLocationButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnMyLocationButtonClick ();
			}

			IntPtr id_onMyLocationButtonClick;
			/// <summary>
			/// With no arguments, no JValue array is built. "()Z" marks no parameters and a boolean
			/// return.
			/// </summary>
			public bool OnMyLocationButtonClick ()
			{
				if (id_onMyLocationButtonClick == IntPtr.Zero)
					id_onMyLocationButtonClick = JNIEnv.GetMethodID (class_ref, "onMyLocationButtonClick", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMyLocationButtonClick);
			}
		}

		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/GoogleMap_OnMyLocationButtonClickListenerImplementor")]
		internal sealed partial class IOnMyLocationButtonClickListenerImplementor : global::Java.Lang.Object, GoogleMap.IOnMyLocationButtonClickListener {
			/// <summary>
			/// Object passed as sender to location button click handlers.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast handler field for location button clicks. Its args carry the Handled flag.
			/// </summary>
			public EventHandler<GoogleMap.MyLocationButtonClickEventArgs> Handler;
		}
	}
}
