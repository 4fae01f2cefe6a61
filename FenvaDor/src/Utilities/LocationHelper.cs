/*
 * Decides whether a location lies inside the home system boundary polygon held in the device's
 * host response data. The public check fills in a missing location from the user's selection or
 * the last known position. It then closes the polygon by appending its first vertex when needed
 * and counts how many edges a ray cast eastward from the point crosses. Latitude is treated as y
 * and longitude as x.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using MelbeMex.Helpers.Portable;

namespace FenvaDor.Utilities
{
    public class LocationHelper
    {
        private LocationHelper()
        {

        }
        private static LocationHelper _instance = new LocationHelper();
        public static LocationHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    return _instance = new LocationHelper();
                }
                return _instance;
            }
        }

        public bool IsLocationWithinHomeArea(GEOLocation location)
        {
            var boundaries = Device.Instance.HostResponseData?.HomeSystemBoundaries?.Data;
            // With no boundary data, every location counts as outside.
            if (boundaries == null) return false;

            if (location == null)
            {
                location = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
            }

            var polygonPath = boundaries.ToList();
            // A closed path lets the edge loop pair the last vertex with the first; e.g. a square
            // given as four corners becomes five points and four edges.
            if (polygonPath.Count() > 1)
            {
                if (polygonPath[polygonPath.Count()-1].Latitude != polygonPath[0].Latitude || 
                    polygonPath[polygonPath.Count() -1].Longitude != polygonPath[0].Longitude)
                {
                    polygonPath.Add(polygonPath[0]);
                }
            }

            return IsPointInPolygon(location, polygonPath);
        }

        private bool IsPointInPolygon(GEOLocation tap, List<GEOLocation> vertices)
        {
            int intersectCount = 0;
            for (int j = 0; j < vertices.Count() - 1; j++)
            {
                if (RayCastIntersect(tap, vertices[j], vertices[j + 1]))
                {
                    intersectCount++;
                }
            }

            return (intersectCount % 2) == 1; // odd = inside, even = outside;
        }

        private bool RayCastIntersect(GEOLocation tap, GEOLocation vertA, GEOLocation vertB)
        {
            var tapLat = tap.Latitude;
            var tapLon = tap.Longitude;

            var vertAlat = vertA.Latitude;
            var vertAlon = vertA.Longitude;

            var vertBlat = vertB.Latitude;
            var vertBlon = vertB.Longitude;

            // Skips edges lying wholly north, wholly south or wholly west of the point, since the
            // eastward ray cannot meet them.
            if (vertAlat > tapLat && vertBlat > tapLat || vertAlat < tapLat && vertBlat < tapLat || vertAlon < tapLon && vertBlon < tapLon)
            {
                return false;
            }

            // An edge running north-south is crossed wherever it lies east of the point.
            if (vertAlon == vertBlon)
            {
                return vertAlon > tapLon;
            }

            var m = (vertAlat - vertBlat) / (vertAlon - vertBlon); // Rise over run
            var bee = (-vertAlon * m) + vertAlat; // y = mx + b
            // Solves the edge's line for the longitude at the point's latitude; the edge counts
            // when that crossing lies east of the point.
            var x = (tapLat - bee) / m;

            return x > tapLon;
        }
    }
}
