/*
 * Binds the public Java TileProvider interface; GetTile takes three Java ints and returns a Tile.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps.Model {
	[Register ("com/google/android/m4b/maps/model/TileProvider", "", "RensaRen.M4B.Maps.Model.ITileProviderInvoker")]
	public interface ITileProvider : IJavaObject, IDisposable {

		/// <summary>
		/// Has the same "(III)" signature as ITileProviderDelegate.GetTile but is registered to a
		/// different Java type and invoker, so the two interfaces are not interchangeable in C#.
		/// </summary>
		[Register ("getTile", "(III)Lcom/google/android/m4b/maps/model/Tile;", "GetGetTile_IIIHandler:RensaRen.M4B.Maps.Model.ITileProviderInvoker, RensaRen")]
		RensaRen.M4B.Maps.Model.Tile GetTile (int p0, int p1, int p2);

	}
}
