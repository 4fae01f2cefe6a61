/*
 * Wraps the Java StreetViewPanorama class for C# code through JNI. Each property and method finds
 * the Java class once and a method ID on first use, then calls into Java on the wrapped object's
 * Handle; returned Java objects come back as managed wrappers. When a C# subclass overrides a
 * member, Java reaches that override through the static n_ callbacks, which the runtime locates by
 * the handler name in each Register attribute. Calls made from such a subclass go nonvirtually to
 * the Java implementation, so an override that calls its base does not loop back into itself. Four
 * Java listener interfaces are bridged both ways: Invoker classes let C# call a Java listener, and
 * Implementor classes forward Java callbacks into C# events. Those events attach an Implementor
 * through the matching Java setter and clear the setter once the last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace RensaRen.M4B.Maps {
	/// <summary>
	/// Binds this managed type to an existing Java class. DoNotGenerateAcw tells the build not to
	/// create a separate Java callable wrapper for this type, because the Java class already
	/// exists. C# subclasses still get their own wrappers, and those wrappers call back through the
	/// n_ methods below.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama", DoNotGenerateAcw=true)]
	public class StreetViewPanorama : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class handle. It stays IntPtr.Zero until class_ref is read for the
		/// first time, and all instances share it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup in this class uses this handle, so reading it is the first JNI
		/// step of any member.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The handle field is passed by ref, so the class is resolved only while the
				// cached value is zero. Later reads return the stored handle without another
				// lookup.
				return JNIEnv.FindClass ("com/google/android/m4b/maps/StreetViewPanorama", ref java_class_handle);
			}
		}
		/// <summary>
		/// Base Java class for the nonvirtual calls made when the runtime type is a C# subclass.
		/// Each member compares GetType() against ThresholdType to choose between a virtual and a
		/// nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		/// <summary>
		/// Exact managed type that may use plain virtual JNI calls. Any other runtime type must be
		/// a subclass, and it goes through ThresholdClass instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StreetViewPanorama); }
		}
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes ownership of the JNI reference in javaReference; it has no public
		/// constructor of its own.
		/// </summary>
		protected StreetViewPanorama (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the marshalling delegate for getLocation. It is created lazily and then reused, so
		/// the same delegate is handed out on every registration.
		/// </summary>
		static Delegate cb_getLocation;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of Location. The runtime calls it when a
		/// subclass overriding Location is registered, and it returns the wrapped n_GetLocation
		/// delegate that Java will call.
		/// </summary>
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		/// <summary>
		/// Entry point for Java when getLocation runs on a C# subclass. It finds the managed peer
		/// without taking ownership of the incoming reference, reads the possibly overridden
		/// Location, and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Location);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached jmethodID for getLocation; IntPtr.Zero means it has not been looked up yet. It is
		/// shared by all instances because it belongs to the class, not to one object.
		/// </summary>
		static IntPtr id_getLocation;
		/// <summary>
		/// Returns the Java getLocation result wrapped as a managed StreetViewPanoramaLocation.
		/// </summary>
		public virtual unsafe global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation Location {
			[global::Android.Runtime.Register("getLocation", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaLocation;", "GetGetLocationHandler")]
			get {
				// The ID is resolved on first use against class_ref and kept for later calls,
				// which saves one JNI lookup per access.
				if (id_getLocation == IntPtr.Zero)
					id_getLocation = JNIEnv.GetMethodID (class_ref, "getLocation", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaLocation;");
				try {

				    // For an exact StreetViewPanorama a virtual call is enough. For a subclass, a
				    // virtual call could reach that subclass's override again through its Java
				    // wrapper and recurse, so the else branch calls getLocation on ThresholdClass
				    // nonvirtually. That branch looks up its method ID on every call instead of
				    // caching it. In both branches TransferLocalRef gives the returned local
				    // reference to the wrapper, so it is released.
				    if (GetType () == ThresholdType)
							return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation> (JNIEnv.CallObjectMethod (Handle, id_getLocation), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocation", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaLocation;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate caches for the two sides of PanningGesturesEnabled. The getter and the setter
		/// each have their own connector and callback, because Java sees them as separate methods.
		/// </summary>
		static Delegate cb_isPanningGesturesEnabled;
		#pragma warning disable 0169
		static Delegate GetIsPanningGesturesEnabledHandler ()
		{
			if (cb_isPanningGesturesEnabled == null)
				cb_isPanningGesturesEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPanningGesturesEnabled);
			return cb_isPanningGesturesEnabled;
		}

		/// <summary>
		/// A JNI boolean converts to bool directly, so unlike the object-returning callbacks no
		/// handle conversion is needed on return.
		/// </summary>
		static bool n_IsPanningGesturesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PanningGesturesEnabled;
		}
		#pragma warning restore 0169

		static Delegate cb_setPanningGesturesEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetPanningGesturesEnabled_ZHandler ()
		{
			if (cb_setPanningGesturesEnabled_Z == null)
				cb_setPanningGesturesEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPanningGesturesEnabled_Z);
			return cb_setPanningGesturesEnabled_Z;
		}

		/// <summary>
		/// Java calls this when setPanningGesturesEnabled runs on a C# subclass. p0 is assigned to
		/// the property, so the subclass's override of the setter runs.
		/// </summary>
		static void n_SetPanningGesturesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PanningGesturesEnabled = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are separate Java methods, so each keeps its own cached method ID.
		/// Both start at IntPtr.Zero and are filled on first use.
		/// </summary>
		static IntPtr id_isPanningGesturesEnabled;
		static IntPtr id_setPanningGesturesEnabled_Z;
		/// <summary>
		/// Maps the Java isPanningGesturesEnabled and setPanningGesturesEnabled pair onto one C#
		/// property. Each Register attribute sits on its own accessor, so a subclass can override
		/// either side.
		/// </summary>
		public virtual unsafe bool PanningGesturesEnabled {
			[global::Android.Runtime.Register("isPanningGesturesEnabled", "()Z", "GetIsPanningGesturesEnabledHandler")]
			get {
				if (id_isPanningGesturesEnabled == IntPtr.Zero)
					id_isPanningGesturesEnabled = JNIEnv.GetMethodID (class_ref, "isPanningGesturesEnabled", "()Z");
				try {

				    // Same dispatch rule as in Location: virtual for the exact type, nonvirtual on
				    // ThresholdClass for subclasses. The boolean result needs no reference
				    // cleanup.
				    if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isPanningGesturesEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPanningGesturesEnabled", "()Z"));
				} finally {
				}
			}
			// The "(Z)V" signature means the method takes one Java boolean and returns nothing. It
			// has to match the Java method exactly, or GetMethodID fails.
			[global::Android.Runtime.Register("setPanningGesturesEnabled", "(Z)V", "GetSetPanningGesturesEnabled_ZHandler")]
			set {
				if (id_setPanningGesturesEnabled_Z == IntPtr.Zero)
					id_setPanningGesturesEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPanningGesturesEnabled", "(Z)V");
				try {
					// JNI takes arguments as an array of JValue. Putting the array on the stack
					// avoids a heap allocation, and it is freed when the accessor returns.
					JValue* __args = stackalloc JValue [1];
					// The JValue constructor for bool stores the value in the jboolean slot the
					// "(Z)V" signature expects.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPanningGesturesEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPanningGesturesEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate cache as cb_getLocation, used here for getPanoramaCamera.
		/// </summary>
		static Delegate cb_getPanoramaCamera;
		#pragma warning disable 0169
		static Delegate GetGetPanoramaCameraHandler ()
		{
			if (cb_getPanoramaCamera == null)
				cb_getPanoramaCamera = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPanoramaCamera);
			return cb_getPanoramaCamera;
		}

		/// <summary>
		/// Marshals a Java call to getPanoramaCamera onto the managed PanoramaCamera property and
		/// hands back a fresh local reference to the result.
		/// </summary>
		static IntPtr n_GetPanoramaCamera (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PanoramaCamera);
		}
		#pragma warning restore 0169

		static IntPtr id_getPanoramaCamera;
		/// <summary>
		/// Returns the current camera as a managed StreetViewPanoramaCamera wrapper. A new wrapper
		/// lookup happens on each read because the Java method is called every time.
		/// </summary>
		public virtual unsafe global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera PanoramaCamera {
			[global::Android.Runtime.Register("getPanoramaCamera", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;", "GetGetPanoramaCameraHandler")]
			get {
				if (id_getPanoramaCamera == IntPtr.Zero)
					id_getPanoramaCamera = JNIEnv.GetMethodID (class_ref, "getPanoramaCamera", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;");
				try {

				    // Same virtual or nonvirtual choice as Location. TransferLocalRef makes the
				    // returned wrapper own the JNI reference, so a repeated read does not leak it.
				    if (GetType () == ThresholdType)
							return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera> (JNIEnv.CallObjectMethod (Handle, id_getPanoramaCamera), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPanoramaCamera", "()Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the isStreetNamesEnabled getter. The setter has its own cache below.
		/// </summary>
		static Delegate cb_isStreetNamesEnabled;
		#pragma warning disable 0169
		static Delegate GetIsStreetNamesEnabledHandler ()
		{
			if (cb_isStreetNamesEnabled == null)
				cb_isStreetNamesEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStreetNamesEnabled);
			return cb_isStreetNamesEnabled;
		}

		/// <summary>
		/// Returns the managed StreetNamesEnabled value to Java. The bool crosses JNI without any
		/// reference handling.
		/// </summary>
		static bool n_IsStreetNamesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StreetNamesEnabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setStreetNamesEnabled, filled only when a subclass override is
		/// registered.
		/// </summary>
		static Delegate cb_setStreetNamesEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetStreetNamesEnabled_ZHandler ()
		{
			if (cb_setStreetNamesEnabled_Z == null)
				cb_setStreetNamesEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStreetNamesEnabled_Z);
			return cb_setStreetNamesEnabled_Z;
		}

		/// <summary>
		/// Java-side entry for setStreetNamesEnabled on subclasses. It forwards p0 through the
		/// managed setter so any override runs.
		/// </summary>
		static void n_SetStreetNamesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StreetNamesEnabled = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_isStreetNamesEnabled;
		static IntPtr id_setStreetNamesEnabled_Z;
		/// <summary>
		/// Boolean property bridged to isStreetNamesEnabled and setStreetNamesEnabled. It follows
		/// the same lookup-then-call pattern as PanningGesturesEnabled.
		/// </summary>
		public virtual unsafe bool StreetNamesEnabled {
			[global::Android.Runtime.Register("isStreetNamesEnabled", "()Z", "GetIsStreetNamesEnabledHandler")]
			get {
				if (id_isStreetNamesEnabled == IntPtr.Zero)
					id_isStreetNamesEnabled = JNIEnv.GetMethodID (class_ref, "isStreetNamesEnabled", "()Z");
				try {

				    if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isStreetNamesEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStreetNamesEnabled", "()Z"));
				} finally {
				}
			}
			[global::Android.Runtime.Register("setStreetNamesEnabled", "(Z)V", "GetSetStreetNamesEnabled_ZHandler")]
			set {
				if (id_setStreetNamesEnabled_Z == IntPtr.Zero)
					id_setStreetNamesEnabled_Z = JNIEnv.GetMethodID (class_ref, "setStreetNamesEnabled", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The dispatch check runs after the argument array is filled, so both branches
					// pass the same one-element array.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStreetNamesEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreetNamesEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for isUserNavigationEnabled.
		/// </summary>
		static Delegate cb_isUserNavigationEnabled;
		#pragma warning disable 0169
		static Delegate GetIsUserNavigationEnabledHandler ()
		{
			if (cb_isUserNavigationEnabled == null)
				cb_isUserNavigationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserNavigationEnabled);
			return cb_isUserNavigationEnabled;
		}

		/// <summary>
		/// Forwards a Java call to isUserNavigationEnabled into the managed property getter.
		/// </summary>
		static bool n_IsUserNavigationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserNavigationEnabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Lazy delegate cache for setUserNavigationEnabled.
		/// </summary>
		static Delegate cb_setUserNavigationEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetUserNavigationEnabled_ZHandler ()
		{
			if (cb_setUserNavigationEnabled_Z == null)
				cb_setUserNavigationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUserNavigationEnabled_Z);
			return cb_setUserNavigationEnabled_Z;
		}

		/// <summary>
		/// Forwards a Java call to setUserNavigationEnabled into the managed property setter.
		/// </summary>
		static void n_SetUserNavigationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserNavigationEnabled = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_isUserNavigationEnabled;
		static IntPtr id_setUserNavigationEnabled_Z;
		/// <summary>
		/// Boolean property over isUserNavigationEnabled and setUserNavigationEnabled. It has its
		/// own pair of cached method IDs, as every bridged property here does.
		/// </summary>
		public virtual unsafe bool UserNavigationEnabled {
			[global::Android.Runtime.Register("isUserNavigationEnabled", "()Z", "GetIsUserNavigationEnabledHandler")]
			get {
				if (id_isUserNavigationEnabled == IntPtr.Zero)
					id_isUserNavigationEnabled = JNIEnv.GetMethodID (class_ref, "isUserNavigationEnabled", "()Z");
				try {

				    if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isUserNavigationEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUserNavigationEnabled", "()Z"));
				} finally {
				}
			}
			[global::Android.Runtime.Register("setUserNavigationEnabled", "(Z)V", "GetSetUserNavigationEnabled_ZHandler")]
			set {
				if (id_setUserNavigationEnabled_Z == IntPtr.Zero)
					id_setUserNavigationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setUserNavigationEnabled", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// For a subclass, the nonvirtual path resolves "setUserNavigationEnabled" on
					// ThresholdClass each time, so only the virtual path benefits from the cached
					// ID.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setUserNavigationEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserNavigationEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for isZoomGesturesEnabled.
		/// </summary>
		static Delegate cb_isZoomGesturesEnabled;
		#pragma warning disable 0169
		static Delegate GetIsZoomGesturesEnabledHandler ()
		{
			if (cb_isZoomGesturesEnabled == null)
				cb_isZoomGesturesEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsZoomGesturesEnabled);
			return cb_isZoomGesturesEnabled;
		}

		/// <summary>
		/// Forwards a Java call to isZoomGesturesEnabled into the managed property getter.
		/// </summary>
		static bool n_IsZoomGesturesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ZoomGesturesEnabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Lazy delegate cache for setZoomGesturesEnabled.
		/// </summary>
		static Delegate cb_setZoomGesturesEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetZoomGesturesEnabled_ZHandler ()
		{
			if (cb_setZoomGesturesEnabled_Z == null)
				cb_setZoomGesturesEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZoomGesturesEnabled_Z);
			return cb_setZoomGesturesEnabled_Z;
		}

		/// <summary>
		/// Forwards a Java call to setZoomGesturesEnabled into the managed property setter.
		/// </summary>
		static void n_SetZoomGesturesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ZoomGesturesEnabled = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_isZoomGesturesEnabled;
		static IntPtr id_setZoomGesturesEnabled_Z;
		/// <summary>
		/// Boolean property over isZoomGesturesEnabled and setZoomGesturesEnabled, using the same
		/// cached-ID and dispatch rules as the other boolean properties.
		/// </summary>
		public virtual unsafe bool ZoomGesturesEnabled {
			[global::Android.Runtime.Register("isZoomGesturesEnabled", "()Z", "GetIsZoomGesturesEnabledHandler")]
			get {
				if (id_isZoomGesturesEnabled == IntPtr.Zero)
					id_isZoomGesturesEnabled = JNIEnv.GetMethodID (class_ref, "isZoomGesturesEnabled", "()Z");
				try {

				    if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isZoomGesturesEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isZoomGesturesEnabled", "()Z"));
				} finally {
				}
			}
			[global::Android.Runtime.Register("setZoomGesturesEnabled", "(Z)V", "GetSetZoomGesturesEnabled_ZHandler")]
			set {
				if (id_setZoomGesturesEnabled_Z == IntPtr.Zero)
					id_setZoomGesturesEnabled_Z = JNIEnv.GetMethodID (class_ref, "setZoomGesturesEnabled", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The branch condition compares exact types, so a subclass always takes the
					// nonvirtual path even if it does not override this property.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setZoomGesturesEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setZoomGesturesEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument animateTo callback. The Action type lists the two
		/// JNI arguments, then the object handle and the primitive long.
		/// </summary>
		static Delegate cb_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J;
		#pragma warning disable 0169
		static Delegate GetAnimateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_JHandler ()
		{
			if (cb_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J == null)
				cb_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_AnimateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J);
			return cb_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J;
		}

		/// <summary>
		/// Java calls this when animateTo runs on a C# subclass. native_p0 arrives as a raw handle,
		/// and p1 is already a C# long because the JNI "J" type maps straight onto it.
		/// </summary>
		static void n_AnimateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			// DoNotTransfer is used because Java still owns the references passed to a native
			// method; the wrapper must not delete them.
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The camera argument is wrapped the same way, without taking ownership, before it is
			// passed to the managed AnimateTo.
			RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0 = GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnimateTo (p0, p1);
		}
		#pragma warning restore 0169

		static IntPtr id_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J;
		/// <summary>
		/// The descriptor "(L...StreetViewPanoramaCamera;J)V" takes an object and a long and
		/// returns nothing. The JValue order below has to follow it.
		/// </summary>
		[global::Android.Runtime.Register("animateTo", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;J)V", "GetAnimateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_JHandler")]
		public virtual unsafe void AnimateTo (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0, long p1)
		{
			if (id_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J == IntPtr.Zero)
				id_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J = JNIEnv.GetMethodID (class_ref, "animateTo", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;J)V");
			try {
				// Two slots, in signature order: slot 0 holds the camera's handle and slot 1 holds
				// the long. Swapping them would pass wrong JNI types to Java.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same dispatch rule as the properties, here for a void method with two arguments.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_animateTo_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateTo", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;J)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for orientationToPoint. The Func signature returns IntPtr because the
		/// Java method returns an object.
		/// </summary>
		static Delegate cb_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
		#pragma warning disable 0169
		static Delegate GetOrientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler ()
		{
			if (cb_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == null)
				cb_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OrientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_);
			return cb_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
		}

		/// <summary>
		/// Converts a Java call into the managed OrientationToPoint. The orientation argument is
		/// wrapped without taking ownership, and the managed Point result is returned as a new
		/// local reference.
		/// </summary>
		static IntPtr n_OrientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0 = GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a reference it owns, separate from any reference the
			// managed Point wrapper holds.
			return JNIEnv.ToLocalJniHandle (__this.OrientationToPoint (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
		/// <summary>
		/// Passes a StreetViewPanoramaOrientation to Java and wraps the returned
		/// android.graphics.Point. It is the reverse of PointToOrientation below.
		/// </summary>
		[global::Android.Runtime.Register("orientationToPoint", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)Landroid/graphics/Point;", "GetOrientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler")]
		public virtual unsafe global::Android.Graphics.Point OrientationToPoint (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
		{
			if (id_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == IntPtr.Zero)
				id_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNIEnv.GetMethodID (class_ref, "orientationToPoint", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)Landroid/graphics/Point;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is taken with TransferLocalRef, so the returned Point wrapper owns
				// and later releases the local reference from CallObjectMethod.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.Graphics.Point> (JNIEnv.CallObjectMethod (Handle, id_orientationToPoint_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.Graphics.Point> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "orientationToPoint", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)Landroid/graphics/Point;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for pointToOrientation, created on first request by the runtime.
		/// </summary>
		static Delegate cb_pointToOrientation_Landroid_graphics_Point_;
		#pragma warning disable 0169
		static Delegate GetPointToOrientation_Landroid_graphics_Point_Handler ()
		{
			if (cb_pointToOrientation_Landroid_graphics_Point_ == null)
				cb_pointToOrientation_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PointToOrientation_Landroid_graphics_Point_);
			return cb_pointToOrientation_Landroid_graphics_Point_;
		}

		/// <summary>
		/// Java-side entry for pointToOrientation on subclasses. It wraps the incoming Point, calls
		/// the managed method, and returns a fresh local reference to the orientation.
		/// </summary>
		static IntPtr n_PointToOrientation_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An Android Point is wrapped with the same GetObject call as this library's own
			// types, because both derive from Java.Lang.Object.
			global::Android.Graphics.Point p0 = GetObject<global::Android.Graphics.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PointToOrientation (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_pointToOrientation_Landroid_graphics_Point_;
		/// <summary>
		/// Sends an Android Point to Java and wraps the returned StreetViewPanoramaOrientation. Its
		/// descriptor pairs with the one on OrientationToPoint.
		/// </summary>
		[global::Android.Runtime.Register("pointToOrientation", "(Landroid/graphics/Point;)Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;", "GetPointToOrientation_Landroid_graphics_Point_Handler")]
		public virtual unsafe global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation PointToOrientation (global::Android.Graphics.Point p0)
		{
			if (id_pointToOrientation_Landroid_graphics_Point_ == IntPtr.Zero)
				id_pointToOrientation_Landroid_graphics_Point_ = JNIEnv.GetMethodID (class_ref, "pointToOrientation", "(Landroid/graphics/Point;)Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same threshold dispatch. Both paths hand the returned local reference to the new
				// wrapper.
				if (GetType () == ThresholdType)
					return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation> (JNIEnv.CallObjectMethod (Handle, id_pointToOrientation_Landroid_graphics_Point_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pointToOrientation", "(Landroid/graphics/Point;)Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Lets C# call a Java object that implements OnStreetViewPanoramaCameraChangeListener. The
		/// interface's Register attribute names this type, so the runtime uses it to wrap such Java
		/// objects for managed code.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaCameraChangeListener", DoNotGenerateAcw=true)]
		internal class IOnStreetViewPanoramaCameraChangeListenerInvoker : global::Java.Lang.Object, IOnStreetViewPanoramaCameraChangeListener {

			/// <summary>
			/// Per-instance global reference to the wrapped object's actual Java class. It is per
			/// instance because different Java implementations of the listener have different
			/// classes.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject so that callers get the interface type back. It
			/// delegates to the generic GetObject with the same ownership flag.
			/// </summary>
			public static new IOnStreetViewPanoramaCameraChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStreetViewPanoramaCameraChangeListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle that is not an instance of the
			/// listener interface is rejected before any wrapper state is set. The exception
			/// message names both the actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.StreetViewPanorama.OnStreetViewPanoramaCameraChangeListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before base disposal. Zeroing the field makes a
			/// second Dispose skip DeleteGlobalRef instead of deleting the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first as part of the base constructor argument. After that, Handle is
			/// valid and the object's class can be read.
			/// </summary>
			public IOnStreetViewPanoramaCameraChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current
				// native frame. It is promoted to a global reference for later calls and the local
				// one is deleted at once, so it does not leak.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The threshold is the object's own runtime class, not the interface. Method IDs are
			/// therefore resolved against the class that really implements the method.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// The invoker is the only managed type for these wrappers, so its own type serves as
			/// the threshold type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStreetViewPanoramaCameraChangeListenerInvoker); }
			}

			/// <summary>
			/// Delegate cache for onStreetViewPanoramaCameraChange, used when a C# class
			/// implementing the interface is registered with Java.
			/// </summary>
			static Delegate cb_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named, together with the assembly-qualified invoker type, in the interface
			/// method's Register attribute. The runtime calls it to bind the Java callback of any
			/// C# implementation.
			/// </summary>
			static Delegate GetOnStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_Handler ()
			{
				if (cb_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_ == null)

					cb_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_);
				return cb_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_;
			}

			/// <summary>
			/// Java calls this when onStreetViewPanoramaCameraChange fires on a C# implementation.
			/// It resolves the managed implementer by handle and forwards the wrapped camera
			/// argument.
			/// </summary>
			static void n_OnStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStreetViewPanoramaCameraChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static one, because the ID is looked up against this
			/// instance's class_ref. Another implementing class could give a different ID.
			/// </summary>
			IntPtr id_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_;
			/// <summary>
			/// Calls the listener method on the wrapped Java object. There is no threshold branch,
			/// because the invoker is never subclassed and calls go virtually to whatever class
			/// implements the interface.
			/// </summary>
			public unsafe void OnStreetViewPanoramaCameraChange (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0)
			{
				if (id_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_ == IntPtr.Zero)
					id_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_ = JNIEnv.GetMethodID (class_ref, "onStreetViewPanoramaCameraChange", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The camera's handle is passed in the single JValue slot, matching the descriptor
				// "(L...StreetViewPanoramaCamera;)V".
				JNIEnv.CallVoidMethod (Handle, id_onStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_, __args);
			}

			/// <summary>
			/// The interface's class handle, resolved once when the type is initialized. Validate
			/// uses it for its IsInstanceOf check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaCameraChangeListener");
		}

		/// <summary>
		/// Event data for StreetViewPanoramaCameraChange. P0 carries the camera argument from the
		/// Java callback unchanged.
		/// </summary>
		public class StreetViewPanoramaCameraChangeEventArgs : global::System.EventArgs {
			public StreetViewPanoramaCameraChangeEventArgs (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0)
			{
				this.p0 = p0;
			}
			global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0;
			public global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Has its own Register name without DoNotGenerateAcw, so it gets a Java peer class that
		/// implements the listener interface. Java can hold that peer as the listener and call back
		/// into this object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaCameraChangeListenerImplementor")]
		internal sealed class IOnStreetViewPanoramaCameraChangeListenerImplementor : global::Java.Lang.Object, IOnStreetViewPanoramaCameraChangeListener {
			/// <summary>
			/// The StreetViewPanorama that created this implementor. It is passed as the sender
			/// argument to every handler.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created with its no-argument "()V" constructor in two steps, and
			/// the base constructor takes ownership of the returned local reference.
			/// </summary>
			public IOnStreetViewPanoramaCameraChangeListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaCameraChangeListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes creation of the Java peer once the base constructor has attached the
				// handle to this managed object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaCameraChangeEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Runs when Java invokes the listener. Each call wraps p0 in a new
			/// StreetViewPanoramaCameraChangeEventArgs and raises it to all current handlers with
			/// the stored sender.
			/// </summary>
			public void OnStreetViewPanoramaCameraChange (RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0)
			{
				// Copying Handler to a local first means that a handler removed between the null
				// check and the call cannot turn the invocation into a null call.
				var __h = Handler;
				if (__h != null)
					__h (sender, new RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaCameraChangeEventArgs (p0));
			}

			/// <summary>
			/// Used by the event's remove accessor to decide when the last handler is gone. At that
			/// point the Java listener is cleared through the setter with null.
			/// </summary>
			internal static bool __IsEmpty (IOnStreetViewPanoramaCameraChangeListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Same wrapping role as the camera-change invoker, for Java objects implementing
		/// OnStreetViewPanoramaChangeListener; its callback carries a StreetViewPanoramaLocation.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaChangeListener", DoNotGenerateAcw=true)]
		internal class IOnStreetViewPanoramaChangeListenerInvoker : global::Java.Lang.Object, IOnStreetViewPanoramaChangeListener {

			IntPtr class_ref;

			public static new IOnStreetViewPanoramaChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStreetViewPanoramaChangeListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not instances of OnStreetViewPanoramaChangeListener, naming
			/// the actual Java class in the exception message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.StreetViewPanorama.OnStreetViewPanoramaChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Holds a global reference to the object's class from construction until Dispose, and
			/// frees the temporary local reference straight away.
			/// </summary>
			public IOnStreetViewPanoramaChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStreetViewPanoramaChangeListenerInvoker); }
			}

			static Delegate cb_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_;
#pragma warning disable 0169
			static Delegate GetOnStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_Handler ()
			{
				if (cb_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_ == null)

					cb_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_);
				return cb_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_;
			}

			/// <summary>
			/// Forwards onStreetViewPanoramaChange from Java to a C# implementer, wrapping the
			/// location argument without taking ownership of its reference.
			/// </summary>
			static void n_OnStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStreetViewPanoramaChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Looked up lazily against this instance's own class reference, so it is per instance.
			/// </summary>
			IntPtr id_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_;
			public unsafe void OnStreetViewPanoramaChange (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0)
			{
				if (id_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_ == IntPtr.Zero)
					id_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_ = JNIEnv.GetMethodID (class_ref, "onStreetViewPanoramaChange", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaLocation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_, __args);
			}

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaChangeListener");
		}

		/// <summary>
		/// Event data for StreetViewPanoramaChange; P0 is the location received from Java.
		/// </summary>
		public class StreetViewPanoramaChangeEventArgs : global::System.EventArgs {
			public StreetViewPanoramaChangeEventArgs (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0)
			{
				this.p0 = p0;
			}
			global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0;
			public global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-visible forwarder for OnStreetViewPanoramaChangeListener callbacks. It turns each
		/// callback into a StreetViewPanoramaChange event raised with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaChangeListenerImplementor")]
		internal sealed class IOnStreetViewPanoramaChangeListenerImplementor : global::Java.Lang.Object, IOnStreetViewPanoramaChangeListener {
			object sender;

			public IOnStreetViewPanoramaChangeListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaChangeListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaChangeEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Raises StreetViewPanoramaChangeEventArgs to the current handlers. With no handlers
			/// the callback does nothing.
			/// </summary>
			public void OnStreetViewPanoramaChange (RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaChangeEventArgs (p0));
			}

			/// <summary>
			/// Reports an empty handler list so that the remove accessor can detach this
			/// implementor from Java.
			/// </summary>
			internal static bool __IsEmpty (IOnStreetViewPanoramaChangeListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Wraps a Java OnStreetViewPanoramaClickListener for managed callers. Its single callback
		/// takes a StreetViewPanoramaOrientation.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaClickListener", DoNotGenerateAcw=true)]
		internal class IOnStreetViewPanoramaClickListenerInvoker : global::Java.Lang.Object, IOnStreetViewPanoramaClickListener {

			IntPtr class_ref;

			public static new IOnStreetViewPanoramaClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStreetViewPanoramaClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.StreetViewPanorama.OnStreetViewPanoramaClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then keeps a global reference to the implementing class for
			/// method-ID lookups and ThresholdClass.
			/// </summary>
			public IOnStreetViewPanoramaClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStreetViewPanoramaClickListenerInvoker); }
			}

			static Delegate cb_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
#pragma warning disable 0169
			static Delegate GetOnStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler ()
			{
				if (cb_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == null)

					cb_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_);
				return cb_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
			}

			/// <summary>
			/// Java entry for onStreetViewPanoramaClick on C# implementers. The orientation is
			/// wrapped without taking ownership and passed on.
			/// </summary>
			static void n_OnStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStreetViewPanoramaClick (p0);
			}
#pragma warning restore 0169

			IntPtr id_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
			public unsafe void OnStreetViewPanoramaClick (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				if (id_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == IntPtr.Zero)
					id_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNIEnv.GetMethodID (class_ref, "onStreetViewPanoramaClick", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_, __args);
			}

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaClickListener");
		}

		/// <summary>
		/// Event data for StreetViewPanoramaClick; P0 is the orientation passed by the Java click
		/// callback.
		/// </summary>
		public class StreetViewPanoramaClickEventArgs : global::System.EventArgs {
			public StreetViewPanoramaClickEventArgs (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				this.p0 = p0;
			}
			global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0;
			public global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-visible forwarder for click callbacks. Each call raises StreetViewPanoramaClick
		/// with a new event-args object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaClickListenerImplementor")]
		internal sealed class IOnStreetViewPanoramaClickListenerImplementor : global::Java.Lang.Object, IOnStreetViewPanoramaClickListener {
			object sender;

			public IOnStreetViewPanoramaClickListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaClickEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Reads the handler list once into a local and invokes it only when it is not null.
			/// </summary>
			public void OnStreetViewPanoramaClick (RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaClickEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnStreetViewPanoramaClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Wraps a Java OnStreetViewPanoramaLongClickListener for managed callers. It has the same
		/// argument type as the click listener but a separate Java interface and method.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaLongClickListener", DoNotGenerateAcw=true)]
		internal class IOnStreetViewPanoramaLongClickListenerInvoker : global::Java.Lang.Object, IOnStreetViewPanoramaLongClickListener {

			IntPtr class_ref;

			public static new IOnStreetViewPanoramaLongClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStreetViewPanoramaLongClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.StreetViewPanorama.OnStreetViewPanoramaLongClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Same construction order as the other invokers: validate, then hold the object's
			/// class as a global reference.
			/// </summary>
			public IOnStreetViewPanoramaLongClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStreetViewPanoramaLongClickListenerInvoker); }
			}

			static Delegate cb_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
#pragma warning disable 0169
			static Delegate GetOnStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler ()
			{
				if (cb_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == null)

					cb_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_);
				return cb_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
			}

			/// <summary>
			/// Java entry for onStreetViewPanoramaLongClick on C# implementers. It forwards the
			/// wrapped orientation.
			/// </summary>
			static void n_OnStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListener __this = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0 = global::Java.Lang.Object.GetObject<RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStreetViewPanoramaLongClick (p0);
			}
#pragma warning restore 0169

			IntPtr id_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_;
			public unsafe void OnStreetViewPanoramaLongClick (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				if (id_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ == IntPtr.Zero)
					id_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_ = JNIEnv.GetMethodID (class_ref, "onStreetViewPanoramaLongClick", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_, __args);
			}

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaLongClickListener");
		}

		/// <summary>
		/// Event data for StreetViewPanoramaLongClick; P0 is the orientation from the long-click
		/// callback.
		/// </summary>
		public class StreetViewPanoramaLongClickEventArgs : global::System.EventArgs {
			public StreetViewPanoramaLongClickEventArgs (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				this.p0 = p0;
			}
			global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0;
			public global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-visible forwarder for long-click callbacks. It raises StreetViewPanoramaLongClick
		/// with the panorama as sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaLongClickListenerImplementor")]
		internal sealed class IOnStreetViewPanoramaLongClickListenerImplementor : global::Java.Lang.Object, IOnStreetViewPanoramaLongClickListener {
			object sender;

			public IOnStreetViewPanoramaLongClickListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/m4b/maps/StreetViewPanorama_OnStreetViewPanoramaLongClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaLongClickEventArgs> Handler;
#pragma warning restore 0649

			public void OnStreetViewPanoramaLongClick (RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaLongClickEventArgs (p0));
			}

			/// <summary>
			/// Returns true once every long-click handler has been removed, which triggers
			/// detaching the Java listener.
			/// </summary>
			internal static bool __IsEmpty (IOnStreetViewPanoramaLongClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Cached method ID for the camera-change listener setter. Both the event accessors and
		/// direct callers use this ID.
		/// </summary>
		static IntPtr id_setOnStreetViewPanoramaCameraChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaCameraChangeListener_;
		/// <summary>
		/// The empty connector string means there is no Java-to-managed callback for this method.
		/// The method is also not virtual, so subclasses cannot override it.
		/// </summary>
		[global::Android.Runtime.Register("setOnStreetViewPanoramaCameraChangeListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaCameraChangeListener;)V", "")]
		public unsafe void SetOnStreetViewPanoramaCameraChangeListener (RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListener p0)
		{
			if (id_setOnStreetViewPanoramaCameraChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaCameraChangeListener_ == IntPtr.Zero)
				id_setOnStreetViewPanoramaCameraChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaCameraChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnStreetViewPanoramaCameraChangeListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaCameraChangeListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Always a plain virtual call with no threshold branch, because this wrapper is
				// never overridden. Passing null sends a null listener to Java, which the remove
				// accessor relies on.
				JNIEnv.CallVoidMethod  (Handle, id_setOnStreetViewPanoramaCameraChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaCameraChangeListener_, __args);
			} finally {
			}
		}

		static IntPtr id_setOnStreetViewPanoramaChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaChangeListener_;
		[global::Android.Runtime.Register("setOnStreetViewPanoramaChangeListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaChangeListener;)V", "")]
		public unsafe void SetOnStreetViewPanoramaChangeListener (RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListener p0)
		{
			if (id_setOnStreetViewPanoramaChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaChangeListener_ == IntPtr.Zero)
				id_setOnStreetViewPanoramaChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnStreetViewPanoramaChangeListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaChangeListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Hands the listener's handle to the Java setter. The event accessors pass an
				// Implementor here, or null when detaching.
				JNIEnv.CallVoidMethod  (Handle, id_setOnStreetViewPanoramaChangeListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaChangeListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Weak reference to the Implementor currently registered for camera-change events. The add
		/// and remove accessors read and replace it through EventHelper.
		/// </summary>
		WeakReference weak_implementor_SetOnStreetViewPanoramaCameraChangeListener;

		/// <summary>
		/// C# event view of the camera-change listener. Subscribing and unsubscribing manage one
		/// shared Implementor instead of one Java listener per handler.
		/// </summary>
		public event EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaCameraChangeEventArgs> StreetViewPanoramaCameraChange {
			// Reuses the Implementor in the weak reference while it is still alive. Otherwise it
			// creates one with the factory below and registers it through
			// SetOnStreetViewPanoramaCameraChangeListener; the handler is then appended to its
			// Handler list.
			add {
				EventHelper.AddEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaCameraChangeListener,
						__CreateIOnStreetViewPanoramaCameraChangeListenerImplementor,
						SetOnStreetViewPanoramaCameraChangeListener,
						__h => __h.Handler += value);
			}
			// Removes the handler from the Implementor. When __IsEmpty reports no handlers left,
			// the lambda clears the Java listener by passing null; its __v argument is ignored.
			remove {
				EventHelper.RemoveEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaCameraChangeListener,
						RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListenerImplementor.__IsEmpty,
						__v => SetOnStreetViewPanoramaCameraChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory given to EventHelper. It passes this panorama as the sender that every
		/// camera-change event will report.
		/// </summary>
		RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListenerImplementor __CreateIOnStreetViewPanoramaCameraChangeListenerImplementor ()
		{
			return new RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaCameraChangeListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the current Implementor for StreetViewPanoramaChange.
		/// </summary>
		WeakReference weak_implementor_SetOnStreetViewPanoramaChangeListener;

		/// <summary>
		/// Event over the Java panorama-change listener, managed with the same attach-on-first,
		/// detach-on-empty pattern as StreetViewPanoramaCameraChange.
		/// </summary>
		public event EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaChangeEventArgs> StreetViewPanoramaChange {
			add {
				EventHelper.AddEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaChangeListener,
						__CreateIOnStreetViewPanoramaChangeListenerImplementor,
						SetOnStreetViewPanoramaChangeListener,
						__h => __h.Handler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaChangeListener,
						RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListenerImplementor.__IsEmpty,
						__v => SetOnStreetViewPanoramaChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the panorama-change Implementor with this panorama as its sender.
		/// </summary>
		RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListenerImplementor __CreateIOnStreetViewPanoramaChangeListenerImplementor ()
		{
			return new RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaChangeListenerImplementor (this);
		}

		/// <summary>
		/// Cached method ID for the click-listener setter, resolved on the first call.
		/// </summary>
		static IntPtr id_setOnStreetViewPanoramaClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaClickListener_;
		[global::Android.Runtime.Register("setOnStreetViewPanoramaClickListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaClickListener;)V", "")]
		public unsafe void SetOnStreetViewPanoramaClickListener (RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListener p0)
		{
			if (id_setOnStreetViewPanoramaClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaClickListener_ == IntPtr.Zero)
				id_setOnStreetViewPanoramaClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnStreetViewPanoramaClickListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setOnStreetViewPanoramaClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaClickListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Weak reference to the current Implementor for StreetViewPanoramaClick.
		/// </summary>
		WeakReference weak_implementor_SetOnStreetViewPanoramaClickListener;

		/// <summary>
		/// Event over OnStreetViewPanoramaClickListener. Adding a handler may register a new
		/// Implementor with Java, and removing the last one calls
		/// SetOnStreetViewPanoramaClickListener with null.
		/// </summary>
		public event EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaClickEventArgs> StreetViewPanoramaClick {
			add {
				EventHelper.AddEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaClickListener,
						__CreateIOnStreetViewPanoramaClickListenerImplementor,
						SetOnStreetViewPanoramaClickListener,
						__h => __h.Handler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaClickListener,
						RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListenerImplementor.__IsEmpty,
						__v => SetOnStreetViewPanoramaClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the click Implementor with this panorama as sender.
		/// </summary>
		RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListenerImplementor __CreateIOnStreetViewPanoramaClickListenerImplementor ()
		{
			return new RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaClickListenerImplementor (this);
		}

		/// <summary>
		/// Cached method ID for the long-click listener setter, resolved on the first call.
		/// </summary>
		static IntPtr id_setOnStreetViewPanoramaLongClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaLongClickListener_;
		[global::Android.Runtime.Register("setOnStreetViewPanoramaLongClickListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaLongClickListener;)V", "")]
		public unsafe void SetOnStreetViewPanoramaLongClickListener (RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListener p0)
		{
			if (id_setOnStreetViewPanoramaLongClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaLongClickListener_ == IntPtr.Zero)
				id_setOnStreetViewPanoramaLongClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaLongClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnStreetViewPanoramaLongClickListener", "(Lcom/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaLongClickListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setOnStreetViewPanoramaLongClickListener_Lcom_google_android_m4b_maps_StreetViewPanorama_OnStreetViewPanoramaLongClickListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Weak reference to the current Implementor for StreetViewPanoramaLongClick.
		/// </summary>
		WeakReference weak_implementor_SetOnStreetViewPanoramaLongClickListener;

		/// <summary>
		/// Event over OnStreetViewPanoramaLongClickListener, with the same lifecycle as the click
		/// event.
		/// </summary>
		public event EventHandler<RensaRen.M4B.Maps.StreetViewPanorama.StreetViewPanoramaLongClickEventArgs> StreetViewPanoramaLongClick {
			add {
				EventHelper.AddEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaLongClickListener,
						__CreateIOnStreetViewPanoramaLongClickListenerImplementor,
						SetOnStreetViewPanoramaLongClickListener,
						__h => __h.Handler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListener, RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListenerImplementor> (
						ref weak_implementor_SetOnStreetViewPanoramaLongClickListener,
						RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListenerImplementor.__IsEmpty,
						__v => SetOnStreetViewPanoramaLongClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the long-click Implementor with this panorama as sender.
		/// </summary>
		RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListenerImplementor __CreateIOnStreetViewPanoramaLongClickListenerImplementor ()
		{
			return new RensaRen.M4B.Maps.StreetViewPanorama.IOnStreetViewPanoramaLongClickListenerImplementor (this);
		}

		/// <summary>
		/// Delegate cache for the one-argument setPosition overload taking a LatLng. Each of the
		/// three setPosition overloads has its own cache, because its JNI signature differs.
		/// </summary>
		static Delegate cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_;
		#pragma warning disable 0169
		static Delegate GetSetPosition_Lcom_google_android_m4b_maps_model_LatLng_Handler ()
		{
			if (cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_ == null)
				cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPosition_Lcom_google_android_m4b_maps_model_LatLng_);
			return cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_;
		}

		/// <summary>
		/// Java entry for setPosition(LatLng) on subclasses. It wraps the coordinate without taking
		/// ownership and calls the matching managed overload.
		/// </summary>
		static void n_SetPosition_Lcom_google_android_m4b_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RensaRen.M4B.Maps.Model.LatLng p0 = GetObject<RensaRen.M4B.Maps.Model.LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPosition (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_;
		/// <summary>
		/// Overload chosen by the descriptor "(L...LatLng;)V". GetMethodID uses the full signature,
		/// so this ID differs from the other two setPosition overloads.
		/// </summary>
		[global::Android.Runtime.Register("setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;)V", "GetSetPosition_Lcom_google_android_m4b_maps_model_LatLng_Handler")]
		public virtual unsafe void SetPosition (global::RensaRen.M4B.Maps.Model.LatLng p0)
		{
			if (id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_ == IntPtr.Zero)
				id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_ = JNIEnv.GetMethodID (class_ref, "setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setPosition(LatLng, int). Its Action type adds an int for the JNI "I"
		/// argument.
		/// </summary>
		static Delegate cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I;
		#pragma warning disable 0169
		static Delegate GetSetPosition_Lcom_google_android_m4b_maps_model_LatLng_IHandler ()
		{
			if (cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I == null)
				cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetPosition_Lcom_google_android_m4b_maps_model_LatLng_I);
			return cb_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I;
		}

		/// <summary>
		/// Java entry for the two-argument setPosition. p1 arrives as an int and is passed through
		/// unchanged.
		/// </summary>
		static void n_SetPosition_Lcom_google_android_m4b_maps_model_LatLng_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RensaRen.M4B.Maps.Model.LatLng p0 = GetObject<RensaRen.M4B.Maps.Model.LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPosition (p0, p1);
		}
		#pragma warning restore 0169

		static IntPtr id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I;
		/// <summary>
		/// Overload for a LatLng plus a Java int, matching "(L...LatLng;I)V".
		/// </summary>
		[global::Android.Runtime.Register("setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;I)V", "GetSetPosition_Lcom_google_android_m4b_maps_model_LatLng_IHandler")]
		public virtual unsafe void SetPosition (global::RensaRen.M4B.Maps.Model.LatLng p0, int p1)
		{
			if (id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I == IntPtr.Zero)
				id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I = JNIEnv.GetMethodID (class_ref, "setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;I)V");
			try {
				// Slot 0 holds the LatLng handle and slot 1 holds the int, in the order the
				// descriptor lists them.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPosition_Lcom_google_android_m4b_maps_model_LatLng_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPosition", "(Lcom/google/android/m4b/maps/model/LatLng;I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setPosition(String).
		/// </summary>
		static Delegate cb_setPosition_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetPosition_Ljava_lang_String_Handler ()
		{
			if (cb_setPosition_Ljava_lang_String_ == null)
				cb_setPosition_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPosition_Ljava_lang_String_);
			return cb_setPosition_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setPosition(String) on subclasses. Unlike the object overloads, the
		/// argument is turned into a C# string instead of a wrapper.
		/// </summary>
		static void n_SetPosition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RensaRen.M4B.Maps.StreetViewPanorama __this = GetObject<RensaRen.M4B.Maps.StreetViewPanorama> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string's characters into a managed string. DoNotTransfer leaves the
			// caller's reference alive.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPosition (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_setPosition_Ljava_lang_String_;
		/// <summary>
		/// String overload. The C# string has to become a Java string before the call and be
		/// released afterwards.
		/// </summary>
		[global::Android.Runtime.Register("setPosition", "(Ljava/lang/String;)V", "GetSetPosition_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPosition (string p0)
		{
			if (id_setPosition_Ljava_lang_String_ == IntPtr.Zero)
				id_setPosition_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPosition", "(Ljava/lang/String;)V");
			// Creates a Java string as a local reference. It is made before the try block, so the
			// finally clause always has a reference to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPosition_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPosition", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the temporary Java string on every path, including when the Java call
				// throws. Without this, each call would leave a local reference behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Managed view of the Java camera-change listener interface. The third Register argument
		/// names the Invoker type the runtime uses when it has to wrap a Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaCameraChangeListener", "", "RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaCameraChangeListenerInvoker")]
		public interface IOnStreetViewPanoramaCameraChangeListener : IJavaObject {
			
			/// <summary>
			/// The connector string carries both the handler method and the assembly-qualified
			/// Invoker type. When a C# class implements this interface, the runtime uses it to bind
			/// the Java callback to that class.
			/// </summary>
			[global::Android.Runtime.Register ("onStreetViewPanoramaCameraChange", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaCamera;)V", "GetOnStreetViewPanoramaCameraChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaCamera_Handler:RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaCameraChangeListenerInvoker, RensaRen")]
			void OnStreetViewPanoramaCameraChange (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaCamera p0);
			
		}

		/// <summary>
		/// Managed view of the Java panorama-change listener, wrapped for C# through
		/// IOnStreetViewPanoramaChangeListenerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaChangeListener", "", "RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaChangeListenerInvoker")]
		public interface IOnStreetViewPanoramaChangeListener : IJavaObject {
			
			[global::Android.Runtime.Register ("onStreetViewPanoramaChange", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaLocation;)V", "GetOnStreetViewPanoramaChange_Lcom_google_android_m4b_maps_model_StreetViewPanoramaLocation_Handler:RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaChangeListenerInvoker, RensaRen")]
			void OnStreetViewPanoramaChange (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaLocation p0);
			
		}

		/// <summary>
		/// Managed view of the Java click listener. Its one method receives the orientation that
		/// was clicked.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaClickListener", "", "RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaClickListenerInvoker")]
		public interface IOnStreetViewPanoramaClickListener : IJavaObject {
			
			[global::Android.Runtime.Register ("onStreetViewPanoramaClick", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)V", "GetOnStreetViewPanoramaClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler:RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaClickListenerInvoker, RensaRen")]
			void OnStreetViewPanoramaClick (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0);
			
		}

		/// <summary>
		/// Managed view of the Java long-click listener. It has the same argument type as the click
		/// listener, but its own Java interface and Invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/m4b/maps/StreetViewPanorama$OnStreetViewPanoramaLongClickListener", "", "RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaLongClickListenerInvoker")]
		public interface IOnStreetViewPanoramaLongClickListener : IJavaObject {
			
			[global::Android.Runtime.Register ("onStreetViewPanoramaLongClick", "(Lcom/google/android/m4b/maps/model/StreetViewPanoramaOrientation;)V", "GetOnStreetViewPanoramaLongClick_Lcom_google_android_m4b_maps_model_StreetViewPanoramaOrientation_Handler:RensaRen.M4B.Maps.StreetViewPanorama/IOnStreetViewPanoramaLongClickListenerInvoker, RensaRen")]
			void OnStreetViewPanoramaLongClick (global::RensaRen.M4B.Maps.Model.StreetViewPanoramaOrientation p0);
			
		}
	}
}
