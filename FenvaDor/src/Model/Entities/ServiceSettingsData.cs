namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// The service settings of the system serving a location.
    /// </summary>
    public class ServiceSettingsData
    {
        public bool BookingDestinationOptional { get; set; }
        public bool EstimateFareEnabled { get; set; }
    }
}
