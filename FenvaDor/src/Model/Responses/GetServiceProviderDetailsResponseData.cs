/*
 * Operator contact details for GetOperatorContactDetails, stamped against the stamp it sends.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetServiceProviderDetailsResponseData
    {
        public DataStampedResponse<List<ServiceProviderDetails>> ServiceProviders { get; set; }
    }
}
