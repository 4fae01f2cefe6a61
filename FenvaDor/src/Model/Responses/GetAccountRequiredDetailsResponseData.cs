#region Using Directives

using System.Collections.Generic;
using FenvaDor.Model.Common;

#endregion

namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// The Response Data returned by the "Get Account Required" Process.
    /// </summary>
    public class GetAccountRequiredDetailsResponseData
    {
        /// <summary>
        /// The account number
        /// </summary>
        /// <value>The account number.</value>
        public string AccountNumber { get; set; }

        /// <summary>
        /// indicates whether an Account PIN is required
        /// </summary>
        /// <value><c>true</c> if account PIN required; otherwise, <c>false</c>.</value>
        public bool AccountPinRequired { get; set; }

        /// <summary>
        /// indicates whether a user number is required
        /// </summary>
        /// <value><c>true</c> if user number required; otherwise, <c>false</c>.</value>
        public bool UserNumberRequired { get; set; }

        /// <summary>
        /// indicates whether a user PIN is required
        /// </summary>
        /// <value><c>true</c> if user PIN required; otherwise, <c>false</c>.</value>
        public bool UserPinRequired { get; set; }

        /// <summary>
        /// indicates whether a cost centre is required
        /// </summary>
        /// <value><c>true</c> if cost centre required; otherwise, <c>false</c>.</value>
        public bool CostCentreRequired { get; set; }

        /// <summary>
        /// Flag to indicate whether there is a cost sentre list, and whether free form entry is allowed
        /// </summary>
        /// <value><c>true</c> if [allow free form cost centre]; otherwise, <c>false</c>.</value>
        public bool AllowFreeFormCostCentre { get; set; }

        /// <summary>
        /// indicates whether an order number is required
        /// </summary>
        /// <value><c>true</c> if order number required; otherwise, <c>false</c>.</value>
        public bool OrderNumberRequired { get; set; }

        /// <summary>
        /// indicates whether the account is active
        /// </summary>
        /// <value><c>true</c> if user account is active; otherwise, <c>false</c>.</value>
        public bool Active { get; set; }

        /// <summary>
        /// indicates whether the account has been suspended
        /// </summary>
        /// <value><c>true</c> if user account be suspended; otherwise, <c>false</c>.</value>
        public bool Suspended { get; set; }

        /// <summary>
        /// indicates whether the user account is active
        /// </summary>
        /// <value><c>true</c> if user account is active; otherwise, <c>false</c>.</value>
        public bool UserActive { get; set; }

        /// <summary>
        /// indicates whether the user account has been suspended
        /// </summary>
        /// <value><c>true</c> if user account be suspended; otherwise, <c>false</c>.</value>
        public bool UserSuspended { get; set; }

        /// <summary>
        /// Flag indicating whether advanced account access controls have been configured and need to be used.
        /// </summary>
        public bool IsAdvancedAccountsEnabled{ get; set; }

        /// <summary>
        /// A list of the cost centres available
        /// </summary>
        /// <value>The cost centres.</value>
        public List<NameIdentifierPair> CostCentres { get; set; }

        /// <summary>
        /// A list of the fixed runs this account is allowed to travel on
        /// </summary>
        /// <value>The fixed runs.</value>
        public List<NameIdentifierPair> FixedRuns { get; set; }

        /// <summary>
        /// Is external verification confirmed (null response if external verification is not used)
        /// </summary>
        public bool ? ExternallyVerified {get;set;}

        /// <summary>
        /// Flag that indicates whether there is a codpayment associated with this account
        /// </summary>
        public bool ? RequiresCoPayment { get; set; }
    }
}
