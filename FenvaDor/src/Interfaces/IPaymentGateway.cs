using System;
using System.Threading.Tasks;
using FenvaDor.CreditCardRegistration;
using System.Net.Http;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Common;

namespace FenvaDor.Interfaces
{
    /// <summary>
    /// Payment gateway is an encapsulation for interface with an external credit card registration service
    /// </summary>
    public interface IPaymentGateway
    {        
        /// <summary>
        /// Sets the endpoint that later calls on this gateway will use.
        /// </summary>
        void SetServiceUrl(string url);

		/// <summary>
		/// Registers the card details under the given customer identifier.
		/// </summary>
		Task<RcciResult> RegisterCreditCardInformationAsync(string customerId, CCRegistrationDetails ccDetails);

		/// <summary> Given a customer identifier, attempt to delete all credit card profiles associated with that customer in the gateway service </summary>
		/// <param name="customerId">Customer identifier representing the customer whose credit card profiles are to be deleted.</param>
		/// <param name="gateWaySettings">Object holding payment gateway settings. Merchand ID may be used. null by default.</param>
        Task<RcciResult> DeleteCreditCardInformationAsync(string customerId, CreditCardSchedule schedule, PaymentGatewaySettings gateWaySettings = null);
    }

	/// <summary>
	/// Platform hooks for Facebook sign-in and for sharing content.
	/// </summary>
	public interface ISocialMedia
	{
		System.Threading.Tasks.Task AuthenticateWithFacebookViaURL ();
		/// <summary>
		/// If link is null, the message is shared without a link.
		/// </summary>
		System.Threading.Tasks.Task ShareContent (string message, Model.Common.Enums.SocialMediaShareType type, System.Uri link = null);
		void ShowShareOptions (string message, System.Uri link = null);
	}
}
