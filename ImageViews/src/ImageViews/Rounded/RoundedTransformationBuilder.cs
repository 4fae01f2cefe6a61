/*
 * Wraps a Java builder object so managed code can create it and call its build method through JNI,
 * getting back a Picasso ITransformation. The Java class reference and the method IDs are resolved
 * on first use and cached in static fields. Each call then goes through Handle, the Java object
 * this wrapper stands for.
 */
using System;
using Android.Runtime;

namespace ImageViews.Rounded {

	[Register ("com/selvitix/roundedimageview/RoundedTransformationBuilder", DoNotGenerateAcw=true)]
	public sealed class RoundedTransformationBuilder : Java.Lang.Object {

		/// <summary>
		/// FindClass receives this by reference and keeps the resolved class handle in it between
		/// calls.
		/// </summary>
		internal static new IntPtr java_class_handle;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RoundedTransformationBuilder); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells whether this wrapper takes
		/// over ownership of that reference.
		/// </summary>
		internal RoundedTransformationBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public RoundedTransformationBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set by the base constructor means the Java object already exists, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is being built, so the instance is created from its own type
				// rather than from the cached base class and constructor ID.
				if (GetType () != typeof (RoundedTransformationBuilder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and reused by later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/selvitix/roundedimageview/RoundedTransformationBuilder", ref java_class_handle);
			}
		}

		static IntPtr id_ctor;
		static IntPtr id_borderColor_Landroid_content_res_ColorStateList_;
		static IntPtr id_borderColor_I;
		static IntPtr id_borderWidth_F;
		static IntPtr id_borderWidthDp_F;
		static IntPtr id_build;
		static IntPtr id_cornerRadius_F;
		static IntPtr id_cornerRadius_IF;
		static IntPtr id_cornerRadiusDp_F;
		static IntPtr id_cornerRadiusDp_IF;
		static IntPtr id_oval_Z;
		static IntPtr id_scaleType_Landroid_widget_ImageView_ScaleType_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.selvitix.roundedimageview']/class[@name='RoundedTransformationBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/squareup/picasso/Transformation;", "")]
		public unsafe global::Square.Picasso.ITransformation Build ()
		{
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/squareup/picasso/Transformation;");
			try {
				// TransferLocalRef hands the local reference returned by JNI to the new managed
				// wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Square.Picasso.ITransformation> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
