/*
 * Vehicles near the requested location, and the minutes to the nearest one.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetNearbyVehiclesResponseData
    {
        public double NearestVehicleInMinutes { get; set; }
        public List<VehicleDetails> Vehicles { get; set; }
    }
}
