/*
 * Binds the Java polyline-delegate interface, giving C# access to a line's points, color, width,
 * visibility, clickability, geodesic flag and z-index, plus EqualsRemote against another polyline
 * delegate, HashCodeRemote and Remove. It follows the same binding pattern as the polygon
 * delegate, but it has a single Color and Width where the polygon has fill and stroke values, and
 * it has no Holes. Every connector string points at the invoker type named on the interface,
 * inside the RensaRen assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Java.Security;


namespace Com.Google.Android.M4b.Maps.Model.Internal
{
    /// <summary>
    /// Registered under the Java polyline-delegate name. Extending IInterface binds implementers to
    /// the Android binder contract as well as to a Java object handle.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/m4b/maps/model/internal/IPolylineDelegate", "", "Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker")]
    public interface IPolylineDelegate : IInterface, IJavaObject, IDisposable
    {
        /// <summary>
        /// A boolean pair mapped from isClickable/setClickable. The handler names in the connector
        /// strings must exactly match methods on the polyline invoker type.
        /// </summary>
        bool Clickable {
            [global::Android.Runtime.Register ("isClickable", "()Z", "GetIsClickableHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setClickable", "(Z)V", "GetSetClickable_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A Java int ("I") in both directions, signed 32-bit, so values with the high bit set
        /// arrive as negative numbers.
        /// </summary>
        int Color {
            [global::Android.Runtime.Register ("getColor", "()I", "GetGetColorHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setColor", "(I)V", "GetSetColor_IHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A boolean pair mapped from isGeodesic/setGeodesic, with signatures "()Z" and "(Z)V".
        /// </summary>
        bool Geodesic {
            [global::Android.Runtime.Register ("isGeodesic", "()Z", "GetIsGeodesicHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setGeodesic", "(Z)V", "GetSetGeodesic_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// Read-only, because only getId is registered; it returns a java.lang.String.
        /// </summary>
        string Id {
            [global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
        }
        /// <summary>
        /// The JNI signature is a raw java.util.List; only the C# declaration asserts the LatLng
        /// element type.
        /// </summary>
        global::System.Collections.Generic.IList<global::RensaRen.M4B.Maps.Model.LatLng> Points {
            [global::Android.Runtime.Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setPoints", "(Ljava/util/List;)V", "GetSetPoints_Ljava_util_List_Handler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// isVisible returns "()Z" and setVisible takes "(Z)V", both resolved through the polyline
        /// invoker.
        /// </summary>
        bool Visible {
            [global::Android.Runtime.Register ("isVisible", "()Z", "GetIsVisibleHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A float ("F") in both directions; unlike the polygon, there is only one width value.
        /// </summary>
        float Width {
            [global::Android.Runtime.Register ("getWidth", "()F", "GetGetWidthHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setWidth", "(F)V", "GetSetWidth_FHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A float z-index with the same signatures as the polygon's ZIndex, but its handlers sit
        /// on the polyline invoker.
        /// </summary>
        float ZIndex {
            [global::Android.Runtime.Register ("getZIndex", "()F", "GetGetZIndexHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")] set;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolylineDelegate']/method[@name='equalsRemote' and count(parameter)=1 and parameter[1][@type='com.google.android.m4b.maps.model.internal.IPolylineDelegate']]"
        [global::Android.Runtime.Register ("equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/IPolylineDelegate;)Z", "GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_IPolylineDelegate_Handler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")]
        bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegate p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolylineDelegate']/method[@name='hashCodeRemote' and count(parameter)=0]"
        [global::Android.Runtime.Register ("hashCodeRemote", "()I", "GetHashCodeRemoteHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")]
        int HashCodeRemote ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='IPolylineDelegate']/method[@name='remove' and count(parameter)=0]"
        [global::Android.Runtime.Register ("remove", "()V", "GetRemoveHandler:Com.Google.Android.M4b.Maps.Model.Internal.IPolylineDelegateInvoker, RensaRen")]
        void Remove ();

    }
}
