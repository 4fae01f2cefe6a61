/*
 * The location, car type and fleet for which nearby vehicles are requested.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class GetNearbyVehiclesRequestData
    {
        public NameIdentifierPair CarType { get; set; }
        public NameIdentifierPair Fleet { get; set; }
        public GEOStatus GEOLocation { get; set; }
    }
}
