/*
 * Latitude and longitude pair implementing ILocation.
 */
#region

using FenvaDor.Interfaces;

#endregion

namespace FenvaDor.Model.Entities
{
    public class GEOLocation : ILocation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public GEOLocation()
        {
        }

        public GEOLocation(double lat, double lng)
        {
            Latitude = lat;
            Longitude = lng;
        }

        public override string ToString()
        {
            // Formatted with the current culture, e.g. (-33.86, 151.2) gives -33.86, 151.2; some
            // cultures use a comma as the decimal separator.
            return string.Format("{0}, {1}", Latitude, Longitude);
        }
    }
}
