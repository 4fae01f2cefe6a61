/*
 * Concrete Stub used when a Java Stub object has to appear as IndoorBuildingDelegateStub with no
 * managed implementation behind it. Each abstract member is filled in by calling the matching Java
 * method on the wrapped object. Method IDs are looked up against the inherited class_ref on first
 * use and cached in static fields shared by all instances.
 */
using Android.Runtime;
using Android.OS;
using System;
using System.Collections.Generic;
using System.Collections;
using System.CodeDom.Compiler;

namespace Com.Google.Android.M4b.Maps.Model.Internal {

	[Register ("com/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate$Stub", DoNotGenerateAcw=true)]
	internal class IndoorBuildingDelegateStubInvoker : global::Com.Google.Android.M4b.Maps.Model.Internal.IndoorBuildingDelegateStub {

		/// <summary>
		/// Only wraps an existing Java object; transfer decides who owns the given reference.
		/// </summary>
		public IndoorBuildingDelegateStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning this type keeps GetType() equal to ThresholdType for instances of exactly this
		/// class, so the inherited AsBinder and OnTransact make a plain virtual call.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (IndoorBuildingDelegateStubInvoker); }
		}


		static IntPtr id_getActiveLevelIndex;
		public override int ActiveLevelIndex {
			[Register ("getActiveLevelIndex", "()I", "GetGetActiveLevelIndexHandler")]
			get {
				// Resolved against the Stub class from class_ref, not the object's runtime class,
				// and stored in a static field, so all instances share the lookup.
				if (id_getActiveLevelIndex == IntPtr.Zero)
					id_getActiveLevelIndex = JNIEnv.GetMethodID (class_ref, "getActiveLevelIndex", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getActiveLevelIndex);
				} finally {
				}
			}
		}

		static IntPtr id_getDefaultLevelIndex;
		public override int DefaultLevelIndex {
			[Register ("getDefaultLevelIndex", "()I", "GetGetDefaultLevelIndexHandler")]
			get {
				if (id_getDefaultLevelIndex == IntPtr.Zero)
					id_getDefaultLevelIndex = JNIEnv.GetMethodID (class_ref, "getDefaultLevelIndex", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getDefaultLevelIndex);
				} finally {
				}
			}
		}

		static IntPtr id_isUnderground;
		public override bool IsUnderground {
			[Register ("isUnderground", "()Z", "GetIsUndergroundHandler")]
			get {
				if (id_isUnderground == IntPtr.Zero)
					id_isUnderground = JNIEnv.GetMethodID (class_ref, "isUnderground", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isUnderground);
				} finally {
				}
			}
		}

		static IntPtr id_getLevels;
		public override global::System.Collections.Generic.IList<global::Android.OS.IBinder> Levels {
			[Register ("getLevels", "()Ljava/util/List;", "GetGetLevelsHandler")]
			get {
				if (id_getLevels == IntPtr.Zero)
					id_getLevels = JNIEnv.GetMethodID (class_ref, "getLevels", "()Ljava/util/List;");
				try {
					// The local reference from getLevels is given to the list wrapper, so this
					// getter does not delete it.
					return JavaList<global::Android.OS.IBinder>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getLevels), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_;
		[Register ("equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;)Z", "GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_Handler")]
		public override unsafe bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.IIndoorBuildingDelegate p0)
		{
			if (id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ == IntPtr.Zero)
				id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_ = JNIEnv.GetMethodID (class_ref, "equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IIndoorBuildingDelegate;)Z");
			try {

				// One stack slot holds p0's Java reference for the duration of the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_equalsRemote_Lcom_google_android_m4b_maps_model_internal_IIndoorBuildingDelegate_, __args);
			} finally {
			}
		}

		static IntPtr id_hashCodeRemote;
		[Register ("hashCodeRemote", "()I", "GetHashCodeRemoteHandler")]
		public override int HashCodeRemote ()
		{
			// "()I": no arguments, int result, cached like the other IDs in this class.
			if (id_hashCodeRemote == IntPtr.Zero)
				id_hashCodeRemote = JNIEnv.GetMethodID (class_ref, "hashCodeRemote", "()I");
			try {
				return JNIEnv.CallIntMethod (Handle, id_hashCodeRemote);
			} finally {
			}
		}

	}
}
