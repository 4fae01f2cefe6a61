/*
 * Binds the Java tile-overlay delegate interface, exposing a fade-in flag, a read-only id,
 * visibility and z-index, along with ClearTileCache, EqualsRemote against another tile-overlay
 * delegate, HashCodeRemote and Remove. No member here takes or returns a Tile; GetTile lives on
 * ITileProviderDelegate and ITileProvider instead. Each member's connector string names a handler
 * on the tile-overlay invoker type in RensaRen.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Java.Security;


namespace Com.Google.Android.M4b.Maps.Model.Internal
{
    /// <summary>
    /// Gives the Java name in slash form plus the invoker type used to wrap Java-side instances.
    /// Like the other delegates, it also extends IInterface.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/m4b/maps/model/internal/ITileOverlayDelegate", "", "Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker")]
    public interface ITileOverlayDelegate : IInterface, IJavaObject, IDisposable
    {
        /// <summary>
        /// A boolean despite its getter name: the Java getter uses a get prefix rather than is, so
        /// the Register name must stay getFadeIn with signature "()Z".
        /// </summary>
        bool FadeIn {
            [global::Android.Runtime.Register ("getFadeIn", "()Z", "GetGetFadeInHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setFadeIn", "(Z)V", "GetSetFadeIn_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A read-only java.lang.String; no setId is registered.
        /// </summary>
        string Id {
            [global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] get;
        }
        /// <summary>
        /// A boolean pair mapped from isVisible/setVisible, with handlers on the tile-overlay
        /// invoker.
        /// </summary>
        bool Visible {
            [global::Android.Runtime.Register ("isVisible", "()Z", "GetIsVisibleHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] set;
        }
        /// <summary>
        /// A float in both directions, as on the polygon and polyline delegates.
        /// </summary>
        float ZIndex {
            [global::Android.Runtime.Register ("getZIndex", "()F", "GetGetZIndexHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] get;
            [global::Android.Runtime.Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")] set;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='ITileOverlayDelegate']/method[@name='clearTileCache' and count(parameter)=0]"
        [global::Android.Runtime.Register ("clearTileCache", "()V", "GetClearTileCacheHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")]
        void ClearTileCache ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='ITileOverlayDelegate']/method[@name='equalsRemote' and count(parameter)=1 and parameter[1][@type='com.google.android.m4b.maps.model.internal.ITileOverlayDelegate']]"
        [global::Android.Runtime.Register ("equalsRemote", "(Lcom/google/android/m4b/maps/model/internal/ITileOverlayDelegate;)Z", "GetEqualsRemote_Lcom_google_android_m4b_maps_model_internal_ITileOverlayDelegate_Handler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")]
        bool EqualsRemote (global::Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegate p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='ITileOverlayDelegate']/method[@name='hashCodeRemote' and count(parameter)=0]"
        [global::Android.Runtime.Register ("hashCodeRemote", "()I", "GetHashCodeRemoteHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")]
        int HashCodeRemote ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='ITileOverlayDelegate']/method[@name='remove' and count(parameter)=0]"
        [global::Android.Runtime.Register ("remove", "()V", "GetRemoveHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileOverlayDelegateInvoker, RensaRen")]
        void Remove ();

    }
}
