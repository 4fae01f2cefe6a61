/*
 * Carries the home and roaming service addresses, and whether the location is serviced, with a
 * failure message.
 */
namespace FenvaDor.Model.Common
{
    public class ServiceBase
    {
        public string RoamingURL { get; set; }
        public string HomeURL { get; set; }
        public string HomeSystemCityName { get; set; }
        public bool IsRoaming { get; set; }
        public bool IsServiced { get; set; }
        public string ServiceFailureMessage { get; set; }
    }
}
