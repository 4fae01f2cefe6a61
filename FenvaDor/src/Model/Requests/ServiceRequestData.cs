/*
 * Asks which service covers a pickup location, with the app and group details from HomeDetails.
 * Each stamp is the one held for a stamped part of ServiceResponseData, and LastRoamingSystemID is
 * the roaming system last seen.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class ServiceRequestData : HomeDetails
    {
        public string FleetSettingsDataStamp { get; set; }
        public string LastRoamingSystemID { get; set; }
        public string PaymentGatewaysDataStamp { get; set; }
        public GEOStatus PickupLocation { get; set; }
        public string RoamingBoundariesDataStamp { get; set; }
        public string ServiceAreaBoundaryDataStamp { get; set; }
        public string ServiceSettingsDataStamp { get; set; }
        public string TipsDataStamp { get; set; }
    }
}
