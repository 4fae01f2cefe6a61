/*
 * Exposes the map's Java listener callbacks as .NET events on the GoogleMap binding class. Every
 * add and remove accessor goes through Java.Interop's EventHelper, which keeps one listener
 * implementor per Java setter, reached through a weak-reference field. The helper creates and
 * installs that implementor on the first subscription and clears the Java listener with a null
 * setter call once the implementor reports it is empty. The two indoor-state events share one
 * implementor, and so do the three marker-drag events, so sibling events keep the same Java
 * listener alive. Each private factory builds an implementor bound to this map instance.
 */
using System;
using Android.Runtime;

namespace RensaRen.M4B.Maps
{
	public sealed partial class GoogleMap : Java.Lang.Object {
		/// <summary>
		/// Shares the indoor-state implementor with IndoorLevelActivated, so focus and level
		/// handlers are delivered by a single Java listener registration.
		/// </summary>
		public event EventHandler IndoorBuildingFocused {
			// Subscribing has a side effect on the Java object: the first subscription, or one
			// made after the previous implementor has been collected, installs a fresh listener
			// through SetOnIndoorStateChangeListener.
			add {
				// EventHelper first checks whether the weak reference still points to a live
				// implementor. If it does not, it calls the factory, passes the result to the
				// setter, and stores a new weak reference. In both cases it then runs the lambda
				// to attach the handler. For example, a first subscription creates implementor A
				// and registers it, and a second subscription only appends its delegate to A.
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnIndoorStateChangeListener, GoogleMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener, 
						__CreateIOnIndoorStateChangeListenerImplementor,
						SetOnIndoorStateChangeListener,
						(__h) => {
							// The type test guards the delegate change, so an object of any other
							// type is left untouched and no handler is attached.
							var __v = __h as GoogleMap.IOnIndoorStateChangeListenerImplementor;
							if (__v != null)
								__v.OnIndoorBuildingFocusedHandler += value;
						}
				);
			}
			// Removing a handler that was never added only leaves the delegate list unchanged. The
			// Java listener stays registered until the implementor is reported empty.
			remove {
				// EventHelper runs the removal lambda on the live implementor and then asks
				// __IsEmpty whether any handlers remain. If none do, it calls the unregister
				// lambda, which passes null to the setter, and drops the weak reference so that
				// the next add builds a new implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnIndoorStateChangeListener, GoogleMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener,
						GoogleMap.IOnIndoorStateChangeListenerImplementor.__IsEmpty,
						(__v) => SetOnIndoorStateChangeListener (null),
						(__h) => {
							// The same type guard as in add. Only the focus delegate is touched,
							// so level-activated subscribers on the shared implementor are kept.
							var __v = __h as GoogleMap.IOnIndoorStateChangeListenerImplementor;
							if (__v != null)
								__v.OnIndoorBuildingFocusedHandler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Uses the same weak field, factory and setter as IndoorBuildingFocused. Subscribing here
		/// when a focus handler already exists adds only a delegate and does not make a second
		/// setter call.
		/// </summary>
		public event EventHandler<IndoorLevelActivatedEventArgs> IndoorLevelActivated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnIndoorStateChangeListener, GoogleMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener, 
						__CreateIOnIndoorStateChangeListenerImplementor,
						SetOnIndoorStateChangeListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnIndoorStateChangeListenerImplementor;
							if (__v != null)
								__v.OnIndoorLevelActivatedHandler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnIndoorStateChangeListener, GoogleMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener,
						GoogleMap.IOnIndoorStateChangeListenerImplementor.__IsEmpty,
						(__v) => SetOnIndoorStateChangeListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnIndoorStateChangeListenerImplementor;
							if (__v != null)
								__v.OnIndoorLevelActivatedHandler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Factory handed to EventHelper. It runs only when no live implementor exists, and it
		/// passes this map to the implementor's constructor so that callbacks can be tied to this
		/// instance.
		/// </summary>
		GoogleMap.IOnIndoorStateChangeListenerImplementor __CreateIOnIndoorStateChangeListenerImplementor ()
		{
			return new GoogleMap.IOnIndoorStateChangeListenerImplementor (this);
		}
		
		/// <summary>
		/// A single-callback listener, so the implementor exposes one Handler delegate, and the
		/// emptiness check has only that delegate to consider.
		/// </summary>
		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnInfoWindowClickListener, GoogleMap.IOnInfoWindowClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowClickListener, 
						__CreateIOnInfoWindowClickListenerImplementor,
						SetOnInfoWindowClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnInfoWindowClickListener, GoogleMap.IOnInfoWindowClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowClickListener,
						GoogleMap.IOnInfoWindowClickListenerImplementor.__IsEmpty,
						(__v) => SetOnInfoWindowClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Called lazily from the InfoWindowClick add accessor. Each call produces a new
		/// implementor, and the caller stores it behind
		/// weak_implementor_SetOnInfoWindowClickListener.
		/// </summary>
		GoogleMap.IOnInfoWindowClickListenerImplementor __CreateIOnInfoWindowClickListenerImplementor ()
		{
			return new GoogleMap.IOnInfoWindowClickListenerImplementor (this);
		}

		/// <summary>
		/// Follows the same add-then-register and remove-then-clear cycle as InfoWindowClick, but
		/// through the close listener and its own weak field, so the two events never share a
		/// registration.
		/// </summary>
		public event EventHandler<InfoWindowCloseEventArgs> InfoWindowClose {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnInfoWindowCloseListener, GoogleMap.IOnInfoWindowCloseListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowCloseListener, 
						__CreateIOnInfoWindowCloseListenerImplementor,
						SetOnInfoWindowCloseListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowCloseListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnInfoWindowCloseListener, GoogleMap.IOnInfoWindowCloseListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowCloseListener,
						GoogleMap.IOnInfoWindowCloseListenerImplementor.__IsEmpty,
						(__v) => SetOnInfoWindowCloseListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowCloseListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Creates the close-listener implementor for this map. EventHelper invokes it only when
		/// the stored weak reference is empty or dead.
		/// </summary>
		GoogleMap.IOnInfoWindowCloseListenerImplementor __CreateIOnInfoWindowCloseListenerImplementor ()
		{
			return new GoogleMap.IOnInfoWindowCloseListenerImplementor (this);
		}

		/// <summary>
		/// The long-click registration is separate from the click registration, so removing every
		/// InfoWindowClick handler leaves long-click delivery unaffected.
		/// </summary>
		public event EventHandler<InfoWindowLongClickEventArgs> InfoWindowLongClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnInfoWindowLongClickListener, GoogleMap.IOnInfoWindowLongClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowLongClickListener, 
						__CreateIOnInfoWindowLongClickListenerImplementor,
						SetOnInfoWindowLongClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowLongClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnInfoWindowLongClickListener, GoogleMap.IOnInfoWindowLongClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowLongClickListener,
						GoogleMap.IOnInfoWindowLongClickListenerImplementor.__IsEmpty,
						(__v) => SetOnInfoWindowLongClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnInfoWindowLongClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Factory for the long-click implementor. It is used solely by the InfoWindowLongClick add
		/// accessor.
		/// </summary>
		GoogleMap.IOnInfoWindowLongClickListenerImplementor __CreateIOnInfoWindowLongClickListenerImplementor ()
		{
			return new GoogleMap.IOnInfoWindowLongClickListenerImplementor (this);
		}
		
		/// <summary>
		/// Map clicks have their own weak field. After the last handler is removed,
		/// SetOnMapClickListener(null) clears the Java listener, and the next subscription installs
		/// a fresh implementor.
		/// </summary>
		public event EventHandler<MapClickEventArgs> MapClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMapClickListener, GoogleMap.IOnMapClickListenerImplementor>(
						ref weak_implementor_SetOnMapClickListener, 
						__CreateIOnMapClickListenerImplementor,
						SetOnMapClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMapClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMapClickListener, GoogleMap.IOnMapClickListenerImplementor>(
						ref weak_implementor_SetOnMapClickListener,
						GoogleMap.IOnMapClickListenerImplementor.__IsEmpty,
						(__v) => SetOnMapClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMapClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Builds the map-click implementor around this map. It is not called again while the
		/// previous implementor is still reachable.
		/// </summary>
		GoogleMap.IOnMapClickListenerImplementor __CreateIOnMapClickListenerImplementor ()
		{
			return new GoogleMap.IOnMapClickListenerImplementor (this);
		}

		/// <summary>
		/// Long-presses on the map use a registration separate from MapClick, so the two events can
		/// be subscribed and released independently.
		/// </summary>
		public event EventHandler<MapLongClickEventArgs> MapLongClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMapLongClickListener, GoogleMap.IOnMapLongClickListenerImplementor>(
						ref weak_implementor_SetOnMapLongClickListener, 
						__CreateIOnMapLongClickListenerImplementor,
						SetOnMapLongClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMapLongClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMapLongClickListener, GoogleMap.IOnMapLongClickListenerImplementor>(
						ref weak_implementor_SetOnMapLongClickListener,
						GoogleMap.IOnMapLongClickListenerImplementor.__IsEmpty,
						(__v) => SetOnMapLongClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMapLongClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Factory for the map long-click implementor. A new object is created after the previous
		/// one has been released or collected.
		/// </summary>
		GoogleMap.IOnMapLongClickListenerImplementor __CreateIOnMapLongClickListenerImplementor ()
		{
			return new GoogleMap.IOnMapLongClickListenerImplementor (this);
		}
		
		/// <summary>
		/// A single-callback listener with one Handler delegate. The value the Java side gets back
		/// from the click callback is decided inside the implementor and its event args, not here.
		/// </summary>
		public event EventHandler<MarkerClickEventArgs> MarkerClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMarkerClickListener, GoogleMap.IOnMarkerClickListenerImplementor>(
						ref weak_implementor_SetOnMarkerClickListener, 
						__CreateIOnMarkerClickListenerImplementor,
						SetOnMarkerClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMarkerClickListener, GoogleMap.IOnMarkerClickListenerImplementor>(
						ref weak_implementor_SetOnMarkerClickListener,
						GoogleMap.IOnMarkerClickListenerImplementor.__IsEmpty,
						(__v) => SetOnMarkerClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Creates the marker-click implementor bound to this map for EventHelper to register.
		/// </summary>
		GoogleMap.IOnMarkerClickListenerImplementor __CreateIOnMarkerClickListenerImplementor ()
		{
			return new GoogleMap.IOnMarkerClickListenerImplementor (this);
		}

		/// <summary>
		/// This is the first of three events sharing the marker-drag implementor and
		/// weak_implementor_SetOnMarkerDragListener. For example, subscribing MarkerDragStart and
		/// then MarkerDrag registers the listener once. Removing the MarkerDragStart handler keeps
		/// it registered, because the drag handler still counts against __IsEmpty.
		/// </summary>
		public event EventHandler<MarkerDragEventArgs> MarkerDrag {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener, 
						__CreateIOnMarkerDragListenerImplementor,
						SetOnMarkerDragListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragHandler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener,
						GoogleMap.IOnMarkerDragListenerImplementor.__IsEmpty,
						(__v) => SetOnMarkerDragListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragHandler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Attaches to OnMarkerDragEndHandler on the shared drag implementor. The listener is
		/// cleared only when removal here leaves the implementor empty across all three drag
		/// delegates.
		/// </summary>
		public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener, 
						__CreateIOnMarkerDragListenerImplementor,
						SetOnMarkerDragListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragEndHandler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener,
						GoogleMap.IOnMarkerDragListenerImplementor.__IsEmpty,
						(__v) => SetOnMarkerDragListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragEndHandler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Attaches to OnMarkerDragStartHandler. Its factory, setter and weak field are the same as
		/// for MarkerDrag and MarkerDragEnd, so each of the three add accessors can be the one that
		/// creates the listener.
		/// </summary>
		public event EventHandler<MarkerDragStartEventArgs> MarkerDragStart {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener, 
						__CreateIOnMarkerDragListenerImplementor,
						SetOnMarkerDragListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragStartHandler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMarkerDragListener, GoogleMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener,
						GoogleMap.IOnMarkerDragListenerImplementor.__IsEmpty,
						(__v) => SetOnMarkerDragListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMarkerDragListenerImplementor;
							if (__v != null)
								__v.OnMarkerDragStartHandler -= value;
						}
				);
			}
		}
		/// <summary>
		/// A single factory serves all three marker-drag events. Whichever event is subscribed
		/// first triggers it, and the rest reuse the result while it stays alive.
		/// </summary>
		GoogleMap.IOnMarkerDragListenerImplementor __CreateIOnMarkerDragListenerImplementor ()
		{
			return new GoogleMap.IOnMarkerDragListenerImplementor (this);
		}

		/// <summary>
		/// A button-click listener with one Handler delegate. It is removed from the Java map once
		/// no handlers remain.
		/// </summary>
		public event EventHandler<MyLocationButtonClickEventArgs> MyLocationButtonClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMyLocationButtonClickListener, GoogleMap.IOnMyLocationButtonClickListenerImplementor>(
						ref weak_implementor_SetOnMyLocationButtonClickListener, 
						__CreateIOnMyLocationButtonClickListenerImplementor,
						SetOnMyLocationButtonClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMyLocationButtonClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMyLocationButtonClickListener, GoogleMap.IOnMyLocationButtonClickListenerImplementor>(
						ref weak_implementor_SetOnMyLocationButtonClickListener,
						GoogleMap.IOnMyLocationButtonClickListenerImplementor.__IsEmpty,
						(__v) => SetOnMyLocationButtonClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMyLocationButtonClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Creates the my-location-button implementor for this map, and is used only when no live
		/// one is stored.
		/// </summary>
		GoogleMap.IOnMyLocationButtonClickListenerImplementor __CreateIOnMyLocationButtonClickListenerImplementor ()
		{
			return new GoogleMap.IOnMyLocationButtonClickListenerImplementor (this);
		}

		/// <summary>
		/// Location-change callbacks use their own weak field. Dropping every handler calls
		/// SetOnMyLocationChangeListener(null), so the Java map stops delivering location updates
		/// to this object.
		/// </summary>
		public event EventHandler<MyLocationChangeEventArgs> MyLocationChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnMyLocationChangeListener, GoogleMap.IOnMyLocationChangeListenerImplementor>(
						ref weak_implementor_SetOnMyLocationChangeListener, 
						__CreateIOnMyLocationChangeListenerImplementor,
						SetOnMyLocationChangeListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnMyLocationChangeListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnMyLocationChangeListener, GoogleMap.IOnMyLocationChangeListenerImplementor>(
						ref weak_implementor_SetOnMyLocationChangeListener,
						GoogleMap.IOnMyLocationChangeListenerImplementor.__IsEmpty,
						(__v) => SetOnMyLocationChangeListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnMyLocationChangeListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Factory for the location-change implementor. A new one is built after the previous
		/// implementor has been cleared or collected.
		/// </summary>
		GoogleMap.IOnMyLocationChangeListenerImplementor __CreateIOnMyLocationChangeListenerImplementor ()
		{
			return new GoogleMap.IOnMyLocationChangeListenerImplementor (this);
		}
		
		/// <summary>
		/// Point-of-interest clicks follow the same single-delegate pattern, with their own weak
		/// field, setter and emptiness check.
		/// </summary>
		public event EventHandler<PoiClickEventArgs> PoiClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<GoogleMap.IOnPoiClickListener, GoogleMap.IOnPoiClickListenerImplementor>(
						ref weak_implementor_SetOnPoiClickListener, 
						__CreateIOnPoiClickListenerImplementor,
						SetOnPoiClickListener,
						(__h) => {
							var __v = __h as GoogleMap.IOnPoiClickListenerImplementor;
							if (__v != null)
								__v.Handler += value;
						}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<GoogleMap.IOnPoiClickListener, GoogleMap.IOnPoiClickListenerImplementor>(
						ref weak_implementor_SetOnPoiClickListener,
						GoogleMap.IOnPoiClickListenerImplementor.__IsEmpty,
						(__v) => SetOnPoiClickListener (null),
						(__h) => {
							var __v = __h as GoogleMap.IOnPoiClickListenerImplementor;
							if (__v != null)
								__v.Handler -= value;
						}
				);
			}
		}
		/// <summary>
		/// Builds the point-of-interest click implementor bound to this map. It is called from the
		/// PoiClick add accessor only when no live implementor is stored.
		/// </summary>
		GoogleMap.IOnPoiClickListenerImplementor __CreateIOnPoiClickListenerImplementor ()
		{
			return new GoogleMap.IOnPoiClickListenerImplementor (this);
		}
	}	
}
