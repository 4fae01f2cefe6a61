// Part of the backend stand-in (see Program.cs): the payment gateway's state.

using FenvaDor.CreditCardRegistration.Dalvarix;

namespace Backend
{
    public partial class BackendState
    {
        /// <summary>The cards the gateway keeps, by the gateway's customer id (custId).</summary>
        public Dictionary<string, List<CustomerCardDetails>> GatewayCards { get; } = new Dictionary<string, List<CustomerCardDetails>>();
    }
}
