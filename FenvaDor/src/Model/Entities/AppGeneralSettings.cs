/*
 * Holds general booking settings. The constructor sets each one to an explicit default, false and
 * Metric, so a new instance never relies on enum ordering.
 */
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
    public class AppGeneralSettings
    {
        public AppGeneralSettings()
        {
            AllowBookingsOnlyInCurrentCountry = false;
            DistanceUnitTypes = DistanceMeasurementTypes.Metric;
        }

        public bool AllowBookingsOnlyInCurrentCountry { get; set; }
        public DistanceMeasurementTypes DistanceUnitTypes { get; set; }
    }
}
