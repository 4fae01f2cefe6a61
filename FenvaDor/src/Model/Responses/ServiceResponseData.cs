/*
 * The service that covers a pickup location, adding to ServiceBase the location and roaming system
 * id, plus stamped fleet settings, payment gateways, roaming and service area boundaries, service
 * settings and tips. Each stamped part answers one stamp in ServiceRequestData and comes back
 * without data when that stamp is current.
 */
using System.Collections.Generic;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class ServiceResponseData : ServiceBase
    {
        public DataStampedResponse<List<FleetServiceSettings>> FleetSettings { get; set; }
        public GEOLocation Location { get; set; }
        public DataStampedResponse<List<PaymentGatewaySettings>> PaymentGateways { get; set; }
        public DataStampedResponse<List<GEOLocation>> RoamingSystemBoundaries { get; set; }
        public string RoamingSystemID { get; set; }
        public DataStampedResponse<List<GEOLocation>> ServiceAreaBoundaries { get; set; }
        public DataStampedResponse<ServiceSettingsData> ServiceSettings { get; set; }
        public DataStampedResponse<List<TipInfo>> Tips { get; set; }
    }
}
