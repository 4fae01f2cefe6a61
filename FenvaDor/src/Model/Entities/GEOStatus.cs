/*
 * Extends a location with integer direction and speed readings.
 */
#region

#endregion

namespace FenvaDor.Model.Entities
{
    public class GEOStatus : GEOLocation
    {
        public int Direction { get; set; }

        public int Speed { get; set; }
    }
}
