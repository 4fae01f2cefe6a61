/*
 * Groups the app's default distance thresholds, timing intervals, journey limit and lookup keys
 * into one settable object. No property is validated, so zero or negative numbers and null or
 * empty strings pass through unchanged.
 */
namespace FenvaDor.Model.Common
{
    public class DefaultAppSettings
    {
        public int MetresMovedFromPickupBeforePromptCancel { get; set; }
        public int MetresMovedFromPickupBeforeAutoCancel { get; set; }
        public int MetresToShowOnApproach { get; set; }
        public int MeterMovedFromLastNearestVehiclesSearchBeforeUpdate { get; set; }
        public int NearestVehiclesUpdateIntervalSeconds { get; set; }
        public int ForegroundStatusUpdateIntervalSeconds { get; set; }
        public int StatusToastShowTimeSeconds { get; set; }
        public int DefaultNearestCarEstimatedArrivalTime { get; set; }
        public int ConsiderAsFutureBookingSeconds { get; set; }
        public int ConsiderAsPastBookingSeconds { get; set; }
        public int MaxJourneyKms { get; set; }
        public string MaxJourneyMessage { get; set; }
        /// <summary>
        /// The key strings are carried as plain text, with no fallback value when they are unset.
        /// </summary>
        public string MappingKey { get; set; }
        public string PlacesLookupKey { get; set; }
        public int PlacesLookupDistanceMetres { get; set; }
        public string GNAFLookupKey { get; set; }

    }
}
