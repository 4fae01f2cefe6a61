/*
 * Reply of GetSystemHostConfiguration: host settings and the fleet list, stamped against the fleet
 * stamp that was sent.
 */
using System.Collections.Generic;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetHostConfigurationResponseData
    {
        public DataStampedResponse<List<FleetDetails>> Fleets { get; set; }
        public AppSettingsHost HostSettings { get; set; }
    }
}
