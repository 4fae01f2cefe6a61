/*
 * Binds a Java delegate interface with one method, GetTile, which takes three Java ints ("(III)")
 * and returns a Tile from the model package.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Java.Security;


namespace Com.Google.Android.M4b.Maps.Model.Internal
{
    /// <summary>
    /// Like the other delegates, it extends IInterface; GetTile's connector points at the
    /// provider-delegate invoker in RensaRen.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/m4b/maps/model/internal/ITileProviderDelegate", "", "Com.Google.Android.M4b.Maps.Model.Internal.ITileProviderDelegateInvoker")]
    public interface ITileProviderDelegate : IInterface, IJavaObject, IDisposable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.m4b.maps.model.internal']/interface[@name='ITileProviderDelegate']/method[@name='getTile' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("getTile", "(III)Lcom/google/android/m4b/maps/model/Tile;", "GetGetTile_IIIHandler:Com.Google.Android.M4b.Maps.Model.Internal.ITileProviderDelegateInvoker, RensaRen")]
        global::RensaRen.M4B.Maps.Model.Tile GetTile (int p0, int p1, int p2);

    }
}
