/*
 * Abstract managed base for Binder objects that implement the indoor-building delegate on the Java
 * side. Subclasses provide the four level properties plus EqualsRemote and HashCodeRemote; Java
 * calls reach them through the n_ callbacks, which find the managed object for the incoming handle
 * and call the abstract member. Each Register attribute ties a Java method name and JNI signature
 * to the handler factory that supplies its callback. AsBinder and OnTransact call into Java
 * instead, and when the object is a managed subclass they call the Stub class's version
 * non-virtually. AsInterface converts an IBinder into the interface through the Stub's static Java
 * method.
 */
using Android.Runtime;
using Android.OS;
using System;
using System.Collections.Generic;
using System.Collections;
using System.CodeDom.Compiler;

namespace Com.Google.Android.M4b.Maps.Model.Internal {

	[Register ("com/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate$Stub", DoNotGenerateAcw=true)]
	public abstract class IndoorBuildingDelegateStub : global::Android.OS.Binder, global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate {

		/// <summary>
		/// Cache for the Stub's Java class handle, filled by the first read of class_ref; new hides
		/// the base members of the same name so lookups here use the Stub class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Passing the field by reference lets the lookup store the class handle there for
				// later reads.
				return JNIEnv.FindClass ("com/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate$Stub", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is this abstract type, so any concrete instance differs from it unless a
		/// subclass overrides it, which sends AsBinder and OnTransact down their non-virtual
		/// branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IndoorBuildingDelegateStub); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected IndoorBuildingDelegateStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Cached method ID of the Stub's no-argument Java constructor.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public IndoorBuildingDelegateStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object is already attached, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the subclass's own type
				// with the "()V" constructor, so that Java calls on it can reach the managed
				// overrides; FinishCreateInstance then runs that constructor.
				if (GetType () != typeof (IndoorBuildingDelegateStub)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// These handler members are named only in the Register attributes' handler strings, so the
		/// unused-member warning is switched off around them.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Looks up the managed Stub for the Java receiver without taking its reference, and
		/// returns its binder as a new local reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		static IntPtr id_asBinder;
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			try {

				// An instance of exactly the threshold type uses an ordinary virtual call;
				// otherwise the call goes non-virtually to ThresholdClass's asBinder, so a managed
				// override cannot be re-entered through Java dispatch. That branch looks up its
				// method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_asInterface_Landroid_os_IBinder_;
		[Register ("asInterface", "(Landroid/os/IBinder;)Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;", "")]
		public static unsafe global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate AsInterface (global::Android.OS.IBinder p0)
		{
			// asInterface is static in Java, so its ID comes from GetStaticMethodID and the call
			// is made on the class rather than on Handle.
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The local reference Java returns is handed to the managed interface object.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Both Parcels remain owned by the Java caller; only their managed wrappers are fetched,
		/// and the two ints pass through unchanged.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			try {
				// Four stack slots in the Java parameter order: int code, data Parcel, reply
				// Parcel, int flags.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __ret;
				// Same choice as in AsBinder: a virtual call for an instance of exactly the
				// threshold type, otherwise a non-virtual call to ThresholdClass's own onTransact.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
#pragma warning disable 0169
		static Delegate GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_Handler ()
		{
			if (cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ == null)
				cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_EqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_);
			return cb_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
		}

		static bool n_EqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EqualsRemote (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each subclass decides remote equality; Java calls to equalsRemote reach this member
		/// through the handler named in the attribute.
		/// </summary>
		[Register ("equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;)Z", "GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_Handler")]
		public abstract bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate p0);

		static Delegate cb_hashCodeRemote;
#pragma warning disable 0169
		static Delegate GetHashCodeRemoteHandler ()
		{
			if (cb_hashCodeRemote == null)
				cb_hashCodeRemote = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_HashCodeRemote);
			return cb_hashCodeRemote;
		}

		static int n_HashCodeRemote (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.HashCodeRemote ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses supply the remote hash; the hashCodeRemote handler forwards Java calls here.
		/// </summary>
		[Register ("hashCodeRemote", "()I", "GetHashCodeRemoteHandler")]
		public abstract int HashCodeRemote ();

		static Delegate cb_getActiveLevelIndex;
#pragma warning disable 0169
		static Delegate GetGetActiveLevelIndexHandler ()
		{
			if (cb_getActiveLevelIndex == null)
				cb_getActiveLevelIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetActiveLevelIndex);
			return cb_getActiveLevelIndex;
		}

		static int n_GetActiveLevelIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ActiveLevelIndex;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute sits on the getter because Java exposes this value as the method
		/// getActiveLevelIndex.
		/// </summary>
		public abstract int ActiveLevelIndex {
			[Register ("getActiveLevelIndex", "()I", "GetGetActiveLevelIndexHandler")]
			get;
		}

		static Delegate cb_getDefaultLevelIndex;
#pragma warning disable 0169
		static Delegate GetGetDefaultLevelIndexHandler ()
		{
			if (cb_getDefaultLevelIndex == null)
				cb_getDefaultLevelIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultLevelIndex);
			return cb_getDefaultLevelIndex;
		}

		static int n_GetDefaultLevelIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DefaultLevelIndex;
			return __ret;
		}
#pragma warning restore 0169

		public abstract int DefaultLevelIndex {
			[Register ("getDefaultLevelIndex", "()I", "GetGetDefaultLevelIndexHandler")]
			get;
		}

		static Delegate cb_isUnderground;
#pragma warning disable 0169
		static Delegate GetIsUndergroundHandler ()
		{
			if (cb_isUnderground == null)
				cb_isUnderground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUnderground);
			return cb_isUnderground;
		}

		static bool n_IsUnderground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsUnderground;
			return __ret;
		}
#pragma warning restore 0169

		public abstract bool IsUnderground {
			[Register ("isUnderground", "()Z", "GetIsUndergroundHandler")]
			get;
		}

		static Delegate cb_getLevels;
#pragma warning disable 0169
		static Delegate GetGetLevelsHandler ()
		{
			if (cb_getLevels == null)
				cb_getLevels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLevels);
			return cb_getLevels;
		}

		/// <summary>
		/// The subclass's list is turned into a new local JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_GetLevels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Android.OS.IBinder>.ToLocalJniHandle (__this.Levels);
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses return the building's levels as IBinder objects; Java receives them as a
		/// java.util.List.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Android.OS.IBinder> Levels {
			[Register ("getLevels", "()Ljava/util/List;", "GetGetLevelsHandler")]
			get;
		}

	}
}
