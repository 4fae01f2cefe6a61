/*
 * Vehicle record extending the vehicle identifier with a description, car type, make, model,
 * registration, last known position, last contact time in UTC and local form, and an optional ETA
 * in minutes.
 */
#region

using System;
using FenvaDor.Model.Common;

#endregion

namespace FenvaDor.Model.Entities
{
    public class VehicleDetails : VehicleIdentifier
    {
        public string Description { get; set; }

        public NameIdentifierPair CarType { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Registration { get; set; }

        public GEOLocation GEOLocation { get; set; }

        public DateTime LastContactDateUTC { get; set; }

        public DateTime LastContactDateLocal { get; set; }

        public double? VehicleETAInMinutes { get; set; }
    }
}
