/*
 * Lets managed code call a Java object that implements the indoor-building delegate interface, and
 * lets Java call a managed implementation the other way. The constructor checks that the handle's
 * class implements the interface, then keeps that class alive with a global reference. Each
 * property or method looks up its JNI method ID on first use, caches it, calls the Java object and
 * converts the result. The static n_ functions, built by their Get...Handler factories, map an
 * incoming Java handle to its managed object and read the matching member. Dispose releases the
 * class reference before the base releases the instance.
 */
using Android.Runtime;
using Android.OS;
using System;
using System.Collections.Generic;
using System.Collections;
using System.CodeDom.Compiler;

namespace Com.Google.Android.M4b.Maps.Model.Internal {

	[global::Android.Runtime.Register ("com/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate", DoNotGenerateAcw=true)]
	internal class IIndoorBuildingDelegateInvoker : Java.Lang.Object, global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate {

		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, not to the interface
		/// class; every method-ID lookup here resolves against it, so it is set in the constructor
		/// and only cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a JNI handle to its managed interface object; transfer says whether the caller's
		/// reference is handed over with it.
		/// </summary>
		public static new global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base-constructor argument, so an object that does not implement the
		/// interface fails here with an InvalidCastException naming both classes, before the base
		/// takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.m4b.maps.model.internal.IIndoorBuildingDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Only a set reference is deleted, and zeroing the field afterwards means a repeated
			// Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	public IIndoorBuildingDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference valid only in the current native frame;
			// promoting it to a global one lets later calls use the class, and deleting the local
			// avoids holding a local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Reports the instance's concrete class, the same one its method IDs are resolved against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IIndoorBuildingDelegateInvoker); }
		}

		/// <summary>
		/// The callback delegate is created on the first request and kept in a static field, so
		/// later requests return the same instance.
		/// </summary>
		static Delegate cb_getActiveLevelIndex;
		static Delegate GetGetActiveLevelIndexHandler ()
		{
			if (cb_getActiveLevelIndex == null)
				cb_getActiveLevelIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetActiveLevelIndex);
			return cb_getActiveLevelIndex;
		}

		/// <summary>
		/// Entry point for a call from Java: native__this still belongs to the Java caller
		/// (DoNotTransfer), so only its managed object is looked up and its property read.
		/// </summary>
		static int n_GetActiveLevelIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveLevelIndex;
		}

		IntPtr id_getActiveLevelIndex;
		public unsafe int ActiveLevelIndex {
			get {
				// The method ID is an instance field, so each wrapper looks it up once on its
				// first read and reuses it; "()I" is the JNI signature of a method with no
				// arguments returning int.
				if (id_getActiveLevelIndex == IntPtr.Zero)
					id_getActiveLevelIndex = JNIEnv.GetMethodID (class_ref, "getActiveLevelIndex", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getActiveLevelIndex);
				} finally {
				}
			}
		}

		static Delegate cb_getDefaultLevelIndex;
		static Delegate GetGetDefaultLevelIndexHandler ()
		{
			if (cb_getDefaultLevelIndex == null)
				cb_getDefaultLevelIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultLevelIndex);
			return cb_getDefaultLevelIndex;
		}

		static int n_GetDefaultLevelIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultLevelIndex;
		}

		IntPtr id_getDefaultLevelIndex;
		public unsafe int DefaultLevelIndex {
			get {
				if (id_getDefaultLevelIndex == IntPtr.Zero)
					id_getDefaultLevelIndex = JNIEnv.GetMethodID (class_ref, "getDefaultLevelIndex", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getDefaultLevelIndex);
				} finally {
				}
			}
		}

		static Delegate cb_isUnderground;
		static Delegate GetIsUndergroundHandler ()
		{
			if (cb_isUnderground == null)
				cb_isUnderground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUnderground);
			return cb_isUnderground;
		}

		static bool n_IsUnderground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUnderground;
		}

		IntPtr id_isUnderground;
		public unsafe bool IsUnderground {
			get {
				if (id_isUnderground == IntPtr.Zero)
					id_isUnderground = JNIEnv.GetMethodID (class_ref, "isUnderground", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isUnderground);
				} finally {
				}
			}
		}

		static Delegate cb_getLevels;
		static Delegate GetGetLevelsHandler ()
		{
			if (cb_getLevels == null)
				cb_getLevels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLevels);
			return cb_getLevels;
		}

		static IntPtr n_GetLevels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is converted into a new local JNI reference, which is what the Java
			// caller receives.
			return JavaList<global::Android.OS.IBinder>.ToLocalJniHandle (__this.Levels);
		}

		IntPtr id_getLevels;
		public unsafe global::System.Collections.Generic.IList<global::Android.OS.IBinder> Levels {
			get {
				if (id_getLevels == IntPtr.Zero)
					id_getLevels = JNIEnv.GetMethodID (class_ref, "getLevels", "()Ljava/util/List;");
				try {
					// TransferLocalRef gives the returned local reference to the list wrapper, so
					// this getter does not delete it.
					return JavaList<global::Android.OS.IBinder>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getLevels), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
		static Delegate GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_Handler ()
		{
			if (cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ == null)
				cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_EqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_);
			return cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
		}

		/// <summary>
		/// Both handles stay with the Java caller; the argument is mapped to its managed object
		/// before the comparison is delegated.
		/// </summary>
		static bool n_EqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.EqualsRemote (p0);
		}

		IntPtr id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
		public unsafe bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate p0)
		{
			if (id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ == IntPtr.Zero)
				id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ = JNIEnv.GetMethodID (class_ref, "equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;)Z");
			// A one-slot argument array on the stack, alive only for this call; it carries p0's
			// Java reference in the order the signature lists parameters.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_, __args);
		}

		static Delegate cb_hashCodeRemote;
		static Delegate GetHashCodeRemoteHandler ()
		{
			if (cb_hashCodeRemote == null)
				cb_hashCodeRemote = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_HashCodeRemote);
			return cb_hashCodeRemote;
		}

		static int n_HashCodeRemote (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HashCodeRemote ();
		}

		IntPtr id_hashCodeRemote;
		public unsafe int HashCodeRemote ()
		{
			if (id_hashCodeRemote == IntPtr.Zero)
				id_hashCodeRemote = JNIEnv.GetMethodID (class_ref, "hashCodeRemote", "()I");
			try {
				return JNIEnv.CallIntMethod (Handle, id_hashCodeRemote);
			} finally {
			}
		}

		static Delegate cb_asBinder;
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The binder is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (((global::Android.OS.IInterface) __this).AsBinder ());
		}

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference returned by Java is given to the managed IBinder wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Looked up once when the type is initialised; Validate tests each incoming handle against
		/// this interface class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate");
	}
}
