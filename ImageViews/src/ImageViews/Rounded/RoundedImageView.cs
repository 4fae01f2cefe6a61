/*
 * Binds a Java image view class to .NET through JNI, so managed code can read its border, corner,
 * oval, background and tile-mode settings, and Java can call back into managed overrides. Each
 * getter looks up a JNI method ID once, caches it against the class handle from class_ref, and
 * then calls it. The call is virtual for a plain instance and nonvirtual through ThresholdClass
 * for a managed subclass. Each n_ method is the reverse path: a Java call enters through a cached
 * delegate, the Java receiver is resolved to its managed wrapper, and the matching managed member
 * runs. Handler methods are located by the names given in Register attributes and are not called
 * directly in this code.
 */
using System;
using Android.Runtime;
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;
using Android.Graphics.Drawables;

namespace ImageViews.Rounded
{
	[Register ("com/makeramen/roundedimageview/RoundedImageView", DoNotGenerateAcw=true)]
	public partial class RoundedImageView : ImageView
	{

		/// <summary>
		/// Kept as a C# const, so the value 0 is embedded wherever it is used and reading it never
		/// crosses into Java. The Register attribute only maps it to the Java static field of that
		/// name.
		/// </summary>
		[Register ("DEFAULT_BORDER_WIDTH")]
		public const float DefaultBorderWidth = 0;

		/// <summary>
		/// Same arrangement as DefaultBorderWidth: a compile-time 0 mapped by name to the Java
		/// static field, with no JNI lookup at run time.
		/// </summary>
		[Register ("DEFAULT_RADIUS")]
		public const float DefaultRadius = 0;

		/// <summary>
		/// Cached JNI field ID for the static tile-mode field. IntPtr.Zero means it has not been
		/// looked up yet, so the first read of DefaultTileMode pays for GetStaticFieldID and later
		/// reads reuse the ID.
		/// </summary>
		static IntPtr DEFAULT_TILE_MODE_jfieldId;
		/// <summary>
		/// Class handle passed by ref to JNIEnv.FindClass, which fills it on first use so class_ref
		/// does not repeat the class search on every access.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Unlike the two float defaults this value is an object, so it cannot be a C# const and is
		/// read from the Java static field on every access.
		/// </summary>
		[Register ("DEFAULT_TILE_MODE")]
		public static Android.Graphics.Shader.TileMode DefaultTileMode {
			get {
				if (DEFAULT_TILE_MODE_jfieldId == IntPtr.Zero)
					DEFAULT_TILE_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_TILE_MODE", "Landroid/graphics/Shader$TileMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_TILE_MODE_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// returned wrapper, so nothing here releases it. The descriptor string must match
				// the field's Java type exactly or the field lookup fails.
				return Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every method and field ID in this class is resolved against this handle, so the Java
		/// class name here must match the one in the class-level Register attribute.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/makeramen/roundedimageview/RoundedImageView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for the nonvirtual calls the getters make when the instance is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each getter; only an exact match takes the plain virtual call
		/// path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (RoundedImageView); }
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;
		/// <summary>
		/// Wraps an existing Java object rather than creating one. transfer states whether this
		/// wrapper takes over the reference, for example TransferLocalRef for a freshly returned
		/// local reference or DoNotTransfer when the caller keeps it.
		/// </summary>
		protected RoundedImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate created once and held in a static field, so the same callback object is handed
		/// to JNI on every request and stays reachable while Java can still call it.
		/// </summary>
		static Delegate cb_getBorderColor;
		#pragma warning disable 169
		/// <summary>
		/// Reached by the handler name in the Register attribute on the BorderColor getter rather
		/// than by a direct call. JNINativeWrapper.CreateDelegate wraps n_GetBorderColor so that
		/// managed exceptions are dealt with at the JNI boundary.
		/// </summary>
		static Delegate GetGetBorderColorHandler ()
		{
			if (cb_getBorderColor == null)
				cb_getBorderColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBorderColor);
			return cb_getBorderColor;
		}

		/// <summary>
		/// Entry point when Java calls getBorderColor on an instance backed by a managed object. It
		/// returns the managed BorderColor, which for a subclass may be an override.
		/// </summary>
		static int n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver reference belongs to the JNI call frame, so the
			// wrapper must not delete it.
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BorderColor;
		}
		#pragma warning restore 169

		static Delegate cb_setBorderColor_I;
		#pragma warning disable 169
		static Delegate GetSetBorderColor_IHandler ()
		{
			if (cb_setBorderColor_I == null)
				cb_setBorderColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBorderColor_I);
			return cb_setBorderColor_I;
		}

		/// <summary>
		/// Java-to-managed path for the int color setter; the incoming int is assigned straight to
		/// BorderColor.
		/// </summary>
		static void n_SetBorderColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BorderColor = p0;
		}
		#pragma warning restore 169

		/// <summary>
		/// Method IDs cached after the first lookup; IntPtr.Zero means not yet resolved.
		/// </summary>
		static IntPtr id_getBorderColor;
		static IntPtr id_setBorderColor_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getBorderColor' and count(parameter)=0]"
		public virtual int BorderColor {
			[Register ("getBorderColor", "()I", "GetGetBorderColorHandler")]
			get {
				if (id_getBorderColor == IntPtr.Zero)
					id_getBorderColor = JNIEnv.GetMethodID (class_ref, "getBorderColor", "()I");
				try {

					// The exact-type check decides dispatch. For a plain RoundedImageView a
					// virtual call runs the Java implementation. For a managed subclass, the Java
					// method may be routed back to the managed override, which would call this
					// getter again and loop. CallNonvirtualIntMethod with ThresholdClass runs the
					// Java class's own code instead. That branch looks up its method ID on each
					// call rather than using the cached one.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBorderColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBorderColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getBorderColors;
		#pragma warning disable 169
		static Delegate GetGetBorderColorsHandler ()
		{
			if (cb_getBorderColors == null)
				cb_getBorderColors = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBorderColors);
			return cb_getBorderColors;
		}

		/// <summary>
		/// Called from Java for getBorderColors. The managed ColorStateList is returned to Java as
		/// a new local JNI reference from ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetBorderColors (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BorderColors);
		}
		#pragma warning restore 169

		static IntPtr id_getBorderColors;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getBorderColors' and count(parameter)=0]"
		public virtual ColorStateList BorderColors {
			[Register ("getBorderColors", "()Landroid/content/res/ColorStateList;", "GetGetBorderColorsHandler")]
			get {
				if (id_getBorderColors == IntPtr.Zero)
					id_getBorderColors = JNIEnv.GetMethodID (class_ref, "getBorderColors", "()Landroid/content/res/ColorStateList;");
				try {

					// Same dispatch rule as BorderColor. TransferLocalRef lets the returned
					// ColorStateList wrapper own the local reference from the call, so no separate
					// release is needed here.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Android.Content.Res.ColorStateList> (JNIEnv.CallObjectMethod  (Handle, id_getBorderColors), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Android.Content.Res.ColorStateList> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBorderColors", "()Landroid/content/res/ColorStateList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBorderWidth;
		#pragma warning disable 169
		static Delegate GetGetBorderWidthHandler ()
		{
			if (cb_getBorderWidth == null)
				cb_getBorderWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBorderWidth);
			return cb_getBorderWidth;
		}

		/// <summary>
		/// Returns the managed BorderWidth to Java as a float. The int-taking SetBorderWidth is
		/// reached through its own callback further down.
		/// </summary>
		static float n_GetBorderWidth (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BorderWidth;
		}
		#pragma warning restore 169

		static Delegate cb_setBorderWidth_F;
		#pragma warning disable 169
		static Delegate GetSetBorderWidth_FHandler ()
		{
			if (cb_setBorderWidth_F == null)
				cb_setBorderWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetBorderWidth_F);
			return cb_setBorderWidth_F;
		}

		/// <summary>
		/// Float setter path from Java, assigning BorderWidth directly.
		/// </summary>
		static void n_SetBorderWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BorderWidth = p0;
		}
		#pragma warning restore 169

		static IntPtr id_getBorderWidth;
		static IntPtr id_setBorderWidth_F;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getBorderWidth' and count(parameter)=0]"
		public virtual float BorderWidth {
			[Register ("getBorderWidth", "()F", "GetGetBorderWidthHandler")]
			get {
				if (id_getBorderWidth == IntPtr.Zero)
					id_getBorderWidth = JNIEnv.GetMethodID (class_ref, "getBorderWidth", "()F");
				try {

					// Same exact-type dispatch as BorderColor. The JNI call variant must match the
					// descriptor's return type, here F for float.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getBorderWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBorderWidth", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getCornerRadius;
		#pragma warning disable 169
		static Delegate GetGetCornerRadiusHandler ()
		{
			if (cb_getCornerRadius == null)
				cb_getCornerRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCornerRadius);
			return cb_getCornerRadius;
		}

		/// <summary>
		/// Returns the single-value CornerRadius. The int-argument form is reached through
		/// n_GetCornerRadius_I instead.
		/// </summary>
		static float n_GetCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CornerRadius;
		}
		#pragma warning restore 169

		static Delegate cb_setCornerRadius_F;
		#pragma warning disable 169
		static Delegate GetSetCornerRadius_FHandler ()
		{
			if (cb_setCornerRadius_F == null)
				cb_setCornerRadius_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCornerRadius_F);
			return cb_setCornerRadius_F;
		}

		/// <summary>
		/// Single-value radius setter from Java. The four-value form arrives through
		/// n_SetCornerRadius_FFFF and the int-plus-float form through n_SetCornerRadius_IF.
		/// </summary>
		static void n_SetCornerRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CornerRadius = p0;
		}
		#pragma warning restore 169

		static IntPtr id_getCornerRadius;
		static IntPtr id_setCornerRadius_F;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getCornerRadius' and count(parameter)=0]"
		public virtual float CornerRadius {
			[Register ("getCornerRadius", "()F", "GetGetCornerRadiusHandler")]
			get {
				if (id_getCornerRadius == IntPtr.Zero)
					id_getCornerRadius = JNIEnv.GetMethodID (class_ref, "getCornerRadius", "()F");
				try {

					// Dispatch as in the other getters; the nonvirtual lookup uses the same name
					// and ()F descriptor as the cached ID.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getCornerRadius);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadius", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_isOval;
		#pragma warning disable 169
		static Delegate GetIsOvalHandler ()
		{
			if (cb_isOval == null)
				cb_isOval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOval);
			return cb_isOval;
		}

		/// <summary>
		/// Z in the JNI descriptors of this pair is a Java boolean, mapped to C# bool in both
		/// directions.
		/// </summary>
		static bool n_IsOval (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOval;
		}
		#pragma warning restore 169

		static Delegate cb_setOval_Z;
		#pragma warning disable 169
		static Delegate GetSetIsOval_ZHandler ()
		{
			if (cb_setOval_Z == null)
				cb_setOval_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsOval_Z);
			return cb_setOval_Z;
		}

		/// <summary>
		/// Assigns IsOval from Java's boolean argument.
		/// </summary>
		static void n_SetIsOval_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsOval = p0;
		}
		#pragma warning restore 169

		static IntPtr id_isOval;
		static IntPtr id_setOval_Z;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='isOval' and count(parameter)=0]"
		public virtual bool IsOval {
			[Register ("isOval", "()Z", "GetIsOvalHandler")]
			get {
				if (id_isOval == IntPtr.Zero)
					id_isOval = JNIEnv.GetMethodID (class_ref, "isOval", "()Z");
				try {

					// Uses CallBooleanMethod or its nonvirtual form, chosen by the same exact-type
					// check as the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isOval);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOval", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getMaxCornerRadius;
		#pragma warning disable 169
		static Delegate GetGetMaxCornerRadiusHandler ()
		{
			if (cb_getMaxCornerRadius == null)
				cb_getMaxCornerRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMaxCornerRadius);
			return cb_getMaxCornerRadius;
		}

		/// <summary>
		/// This pair has a getter callback and no setter callback, matching the get-only
		/// MaxCornerRadius property.
		/// </summary>
		static float n_GetMaxCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxCornerRadius;
		}
		#pragma warning restore 169

		static IntPtr id_getMaxCornerRadius;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getMaxCornerRadius' and count(parameter)=0]"
		public virtual float MaxCornerRadius {
			[Register ("getMaxCornerRadius", "()F", "GetGetMaxCornerRadiusHandler")]
			get {
				if (id_getMaxCornerRadius == IntPtr.Zero)
					id_getMaxCornerRadius = JNIEnv.GetMethodID (class_ref, "getMaxCornerRadius", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getMaxCornerRadius);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxCornerRadius", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_mutatesBackground;
		#pragma warning disable 169
		static Delegate GetGetMutatesBackgroundHandler ()
		{
			if (cb_mutatesBackground == null)
				cb_mutatesBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetMutatesBackground);
			return cb_mutatesBackground;
		}

		/// <summary>
		/// The Java getter is mutatesBackground and the setter is mutateBackground. Both map to the
		/// one MutatesBackground property through separate delegates and IDs.
		/// </summary>
		static bool n_GetMutatesBackground (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MutatesBackground;
		}
		#pragma warning restore 169

		static Delegate cb_mutateBackground_Z;
		#pragma warning disable 169
		static Delegate GetSetMutatesBackground_ZHandler ()
		{
			if (cb_mutateBackground_Z == null)
				cb_mutateBackground_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMutatesBackground_Z);
			return cb_mutateBackground_Z;
		}

		/// <summary>
		/// Assigns MutatesBackground from the boolean Java passes to mutateBackground.
		/// </summary>
		static void n_SetMutatesBackground_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MutatesBackground = p0;
		}
		#pragma warning restore 169

		static IntPtr id_mutatesBackground;
		static IntPtr id_mutateBackground_Z;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='mutatesBackground' and count(parameter)=0]"
		public virtual bool MutatesBackground {
			[Register ("mutatesBackground", "()Z", "GetGetMutatesBackgroundHandler")]
			get {
				if (id_mutatesBackground == IntPtr.Zero)
					id_mutatesBackground = JNIEnv.GetMethodID (class_ref, "mutatesBackground", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_mutatesBackground);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mutatesBackground", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getTileModeX;
		#pragma warning disable 169
		static Delegate GetGetTileModeXHandler ()
		{
			if (cb_getTileModeX == null)
				cb_getTileModeX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTileModeX);
			return cb_getTileModeX;
		}

		/// <summary>
		/// Tile modes cross the boundary as Java enum objects rather than ints, so the managed
		/// value goes back to Java as a new local reference from ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetTileModeX (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TileModeX);
		}
		#pragma warning restore 169

		static Delegate cb_setTileModeX_Landroid_graphics_Shader_TileMode_;
		#pragma warning disable 169
		static Delegate GetSetTileModeX_Landroid_graphics_Shader_TileMode_Handler ()
		{
			if (cb_setTileModeX_Landroid_graphics_Shader_TileMode_ == null)
				cb_setTileModeX_Landroid_graphics_Shader_TileMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTileModeX_Landroid_graphics_Shader_TileMode_);
			return cb_setTileModeX_Landroid_graphics_Shader_TileMode_;
		}

		static void n_SetTileModeX_Landroid_graphics_Shader_TileMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is also wrapped with DoNotTransfer, because Java owns the reference
			// passed into the native method.
			Android.Graphics.Shader.TileMode p0 = Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TileModeX = p0;
		}
		#pragma warning restore 169

		static IntPtr id_getTileModeX;
		static IntPtr id_setTileModeX_Landroid_graphics_Shader_TileMode_;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getTileModeX' and count(parameter)=0]"
		public virtual Android.Graphics.Shader.TileMode TileModeX {
			[Register ("getTileModeX", "()Landroid/graphics/Shader$TileMode;", "GetGetTileModeXHandler")]
			get {
				if (id_getTileModeX == IntPtr.Zero)
					id_getTileModeX = JNIEnv.GetMethodID (class_ref, "getTileModeX", "()Landroid/graphics/Shader$TileMode;");
				try {

					// TransferLocalRef means the wrapper owns the reference returned by the call.
					// The descriptor names the nested Java type with $, as in Shader$TileMode.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (JNIEnv.CallObjectMethod  (Handle, id_getTileModeX), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTileModeX", "()Landroid/graphics/Shader$TileMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTileModeY;
		#pragma warning disable 169
		static Delegate GetGetTileModeYHandler ()
		{
			if (cb_getTileModeY == null)
				cb_getTileModeY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTileModeY);
			return cb_getTileModeY;
		}

		/// <summary>
		/// Y-axis counterpart of n_GetTileModeX, converted the same way.
		/// </summary>
		static IntPtr n_GetTileModeY (IntPtr jnienv, IntPtr native__this)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TileModeY);
		}
		#pragma warning restore 169

		static Delegate cb_setTileModeY_Landroid_graphics_Shader_TileMode_;
		#pragma warning disable 169
		static Delegate GetSetTileModeY_Landroid_graphics_Shader_TileMode_Handler ()
		{
			if (cb_setTileModeY_Landroid_graphics_Shader_TileMode_ == null)
				cb_setTileModeY_Landroid_graphics_Shader_TileMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTileModeY_Landroid_graphics_Shader_TileMode_);
			return cb_setTileModeY_Landroid_graphics_Shader_TileMode_;
		}

		/// <summary>
		/// Both the receiver and the TileMode argument are wrapped with DoNotTransfer before
		/// TileModeY is assigned.
		/// </summary>
		static void n_SetTileModeY_Landroid_graphics_Shader_TileMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Graphics.Shader.TileMode p0 = Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TileModeY = p0;
		}
		#pragma warning restore 169

		static IntPtr id_getTileModeY;
		static IntPtr id_setTileModeY_Landroid_graphics_Shader_TileMode_;
		// Metadata.xml XPath method reference: path="/package[@name='com.makeramen.roundedimageview']/class[@name='RoundedImageView']/method[@name='getTileModeY' and count(parameter)=0]"
		public virtual Android.Graphics.Shader.TileMode TileModeY {
			[Register ("getTileModeY", "()Landroid/graphics/Shader$TileMode;", "GetGetTileModeYHandler")]
			get {
				if (id_getTileModeY == IntPtr.Zero)
					id_getTileModeY = JNIEnv.GetMethodID (class_ref, "getTileModeY", "()Landroid/graphics/Shader$TileMode;");
				try {

					// Same dispatch and ownership handling as the TileModeX getter, using
					// getTileModeY.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (JNIEnv.CallObjectMethod  (Handle, id_getTileModeY), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Android.Graphics.Shader.TileMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTileModeY", "()Landroid/graphics/Shader$TileMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCornerRadius_I;
		#pragma warning disable 169
		static Delegate GetGetCornerRadius_IHandler ()
		{
			if (cb_getCornerRadius_I == null)
				cb_getCornerRadius_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetCornerRadius_I);
			return cb_getCornerRadius_I;
		}

		/// <summary>
		/// Forwards Java's int argument to GetCornerRadius(int) and returns its float result. This
		/// overload has no property form, so the callback calls the method instead.
		/// </summary>
		static float n_GetCornerRadius_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCornerRadius (p0);
		}
		#pragma warning restore 169

		static IntPtr id_getCornerRadius_I;

		static Delegate cb_setBackground_Landroid_graphics_drawable_Drawable_;
		#pragma warning disable 169
		static Delegate GetSetBackground_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setBackground_Landroid_graphics_drawable_Drawable_ == null)
				cb_setBackground_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackground_Landroid_graphics_drawable_Drawable_);
			return cb_setBackground_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Java's setBackground callback. The Drawable argument is wrapped without taking ownership
		/// and passed to SetBackground on the managed object.
		/// </summary>
		static void n_SetBackground_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Graphics.Drawables.Drawable p0 = Java.Lang.Object.GetObject<Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBackground (p0);
		}
		#pragma warning restore 169

		static IntPtr id_setBackground_Landroid_graphics_drawable_Drawable_;

		static Delegate cb_setBorderColor_Landroid_content_res_ColorStateList_;
		#pragma warning disable 169
		static Delegate GetSetBorderColor_Landroid_content_res_ColorStateList_Handler ()
		{
			if (cb_setBorderColor_Landroid_content_res_ColorStateList_ == null)
				cb_setBorderColor_Landroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBorderColor_Landroid_content_res_ColorStateList_);
			return cb_setBorderColor_Landroid_content_res_ColorStateList_;
		}

		/// <summary>
		/// ColorStateList overload of the border-color setter. JNI tells it apart from
		/// setBorderColor(int) by its descriptor, so it has its own delegate and ID.
		/// </summary>
		static void n_SetBorderColor_Landroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Res.ColorStateList p0 = Java.Lang.Object.GetObject<Android.Content.Res.ColorStateList> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBorderColor (p0);
		}
		#pragma warning restore 169

		static IntPtr id_setBorderColor_Landroid_content_res_ColorStateList_;

		static Delegate cb_setBorderWidth_I;
		#pragma warning disable 169
		static Delegate GetSetBorderWidth_IHandler ()
		{
			if (cb_setBorderWidth_I == null)
				cb_setBorderWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBorderWidth_I);
			return cb_setBorderWidth_I;
		}

		/// <summary>
		/// Int form of the border-width setter, separate from the float BorderWidth path; the int
		/// goes to SetBorderWidth unchanged.
		/// </summary>
		static void n_SetBorderWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBorderWidth (p0);
		}
		#pragma warning restore 169

		static IntPtr id_setBorderWidth_I;

		static Delegate cb_setCornerRadius_FFFF;
		#pragma warning disable 169
		static Delegate GetSetCornerRadius_FFFFHandler ()
		{
			if (cb_setCornerRadius_FFFF == null)
				cb_setCornerRadius_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>) n_SetCornerRadius_FFFF);
			return cb_setCornerRadius_FFFF;
		}

		/// <summary>
		/// Four float radii arrive in Java argument order as p0 to p3 and are passed to
		/// SetCornerRadius in that same order. The managed method must therefore keep the Java
		/// parameter order.
		/// </summary>
		static void n_SetCornerRadius_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadius (p0, p1, p2, p3);
		}
		#pragma warning restore 169

		static IntPtr id_setCornerRadius_FFFF;

		static Delegate cb_setCornerRadius_IF;
		#pragma warning disable 169
		static Delegate GetSetCornerRadius_IFHandler ()
		{
			if (cb_setCornerRadius_IF == null)
				cb_setCornerRadius_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_SetCornerRadius_IF);
			return cb_setCornerRadius_IF;
		}

		/// <summary>
		/// The int p0 and float p1 are passed on as SetCornerRadius(p0, p1). The _IF suffix mirrors
		/// the (IF) parameter descriptor that separates this overload from the others.
		/// </summary>
		static void n_SetCornerRadius_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadius (p0, p1);
		}
		#pragma warning restore 169

		static IntPtr id_setCornerRadius_IF;

		static Delegate cb_setCornerRadiusDimen_I;
		#pragma warning disable 169
		static Delegate GetSetCornerRadiusDimen_IHandler ()
		{
			if (cb_setCornerRadiusDimen_I == null)
				cb_setCornerRadiusDimen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCornerRadiusDimen_I);
			return cb_setCornerRadiusDimen_I;
		}

		/// <summary>
		/// The single int is passed to SetCornerRadiusDimen without any conversion in this
		/// callback.
		/// </summary>
		static void n_SetCornerRadiusDimen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadiusDimen (p0);
		}
		#pragma warning restore 169

		static IntPtr id_setCornerRadiusDimen_I;

		static Delegate cb_setCornerRadiusDimen_II;
		#pragma warning disable 169
		static Delegate GetSetCornerRadiusDimen_IIHandler ()
		{
			if (cb_setCornerRadiusDimen_II == null)
				cb_setCornerRadiusDimen_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetCornerRadiusDimen_II);
			return cb_setCornerRadiusDimen_II;
		}

		/// <summary>
		/// Two ints are forwarded in order to SetCornerRadiusDimen(p0, p1), the two-argument
		/// overload of the previous callback.
		/// </summary>
		static void n_SetCornerRadiusDimen_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			RoundedImageView __this = Java.Lang.Object.GetObject<RoundedImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadiusDimen (p0, p1);
		}
		#pragma warning restore 169

		static IntPtr id_setCornerRadiusDimen_II;
	}
}
