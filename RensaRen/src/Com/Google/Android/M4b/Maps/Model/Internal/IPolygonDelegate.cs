/*
 * Binds a Java polygon-delegate interface so C# code can read and change a polygon's shape and
 * look on the Java side. Each property accessor and method carries its own Register attribute,
 * which gives the Java member name, its JNI type signature and a connector string naming a handler
 * on the invoker type in the RensaRen assembly. Besides the properties, it offers three methods:
 * EqualsRemote compares with another delegate of the same interface, HashCodeRemote returns an
 * int, and Remove returns void. It extends IInterface as well as IJavaObject, so an implementer
 * must also supply the binder object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Java.Security;


namespace Com.Google.Android.M4b.Maps.Model.Internal
{
    /// <summary>
    /// The first argument is the Java interface name in slash form. The third names the invoker
    /// type that wraps a Java-side instance for C# callers, and every connector string below points
    /// into that same type.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/m4b/maps/model/internal/IPolygonDelegate", "", "Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker")]
    public interface IPolygonDelegate : IInterface, IJavaObject, IDisposable
    {
        bool Clickable {
            // Getter and setter are registered separately: "()Z" takes nothing and returns a Java
            // boolean, while "(Z)V" takes one and returns void. The connector text is matched by
            // name at runtime, so the compiler does not catch a typo or a renamed handler.
            [global::Android.Runtime.Register ("isClickable", "()Z", "GetIsClickableHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setClickable", "(Z)V", "GetSetClickable_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// Passed as a Java int ("I"), a signed 32-bit value, so a value with the top bit set reads
        /// as a negative number in C#.
        /// </summary>
        int FillColor {
            [global::Android.Runtime.Register ("getFillColor", "()I", "GetGetFillColorHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        bool Geodesic {
            [global::Android.Runtime.Register ("isGeodesic", "()Z", "GetIsGeodesicHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setGeodesic", "(Z)V", "GetSetGeodesic_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// Typed as the non-generic IList, so the compiler does not check what elements go in. The
        /// JNI signature is a raw java.util.List in both directions.
        /// </summary>
        System.Collections.IList Holes {
            [global::Android.Runtime.Register ("getHoles", "()Ljava/util/List;", "GetGetHolesHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setHoles", "(Ljava/util/List;)V", "GetSetHoles_Ljava_util_List_Handler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// Only a getter is registered, so the id is read-only from C#; the Java side returns a
        /// java.lang.String.
        /// </summary>
        string Id {
            [global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
        }
        /// <summary>
        /// Uses the same raw java.util.List signature as Holes but is exposed as an IList of
        /// LatLng; the element type exists only in the C# declaration.
        /// </summary>
        global::System.Collections.Generic.IList<global::RensaRen.M4B.Maps.Model.LatLng> Points {
            [global::Android.Runtime.Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setPoints", "(Ljava/util/List;)V", "GetSetPoints_Ljava_util_List_Handler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        int StrokeColor {
            [global::Android.Runtime.Register ("getStrokeColor", "()I", "GetGetStrokeColorHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A float in both directions ("()F" and "(F)V").
        /// </summary>
        float StrokeWidth {
            [global::Android.Runtime.Register ("getStrokeWidth", "()F", "GetGetStrokeWidthHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        bool Visible {
            [global::Android.Runtime.Register ("isVisible", "()Z", "GetIsVisibleHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A float like StrokeWidth. These accessors use get/set prefixes, while the boolean
        /// properties above map from is/set pairs.
        /// </summary>
        float ZIndex {
            [global::Android.Runtime.Register ("getZIndex", "()F", "GetGetZIndexHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")] set;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolygonDelegate']/method[@name='equalsRemote' and count(parameter)=1 and parameter[1][@type='com.google.android.m4b.maps.model.internal.IPolygonDelegate']]"
        [global::Android.Runtime.Register ("equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IPolygonDelegate;)Z", "GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IPolygonDelegate_Handler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")]
        bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegate p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolygonDelegate']/method[@name='hashCodeRemote' and count(parameter)=0]"
        [global::Android.Runtime.Register ("hashCodeRemote", "()I", "GetHashCodeRemoteHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")]
        int HashCodeRemote ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolygonDelegate']/method[@name='remove' and count(parameter)=0]"
        [global::Android.Runtime.Register ("remove", "()V", "GetRemoveHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolygonDelegateInvoker, RensaRen")]
        void Remove ();

    }
}
