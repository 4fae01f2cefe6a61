/*
 * Extends the account identifier with cost centre data and per-account requirement flags;
 * AccountManager.UpdateAccountDetails sends an instance of it to the server. The two nullable
 * flags have three states, and null is distinct from false, so readers must handle null
 * separately.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
  	public class AccountDetails : AccountUserIdentifier
    {
        public string CostCentreID { get; set; }
        public string CostCentreName { get; set; }
        public bool OrderNumberRequired { get; set; }
        public bool CostCentreRequired { get; set; }
        public bool UserPINRequired { get; set; }
        public bool UserNumberRequired { get; set; }
        public bool AccountPINRequired { get; set; }       
        public bool Suspended { get; set; }
        public bool AllowFreeFormCostCentre { get; set; }
        public bool? ExternallyVerified { get; set; }
        public bool? RequiresCoPayment { get; set; }
    }
}
