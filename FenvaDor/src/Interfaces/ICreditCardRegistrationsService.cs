/*
 * Declares credit card registration calls: fetching a gateway's settings by identifier, listing
 * registered cards, and adding or removing a card. Each takes a GEOStatus, an exception callback
 * and an optional URL defaulting to empty.
 */
namespace FenvaDor.Interfaces
{
    using FenvaDor.Model.Entities;
    using FenvaDor.Model.Responses;

    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Model.Requests;

    public interface ICreditCardRegistrationsService
    {
        Task<AppResponse<GetPaymentGatewaySettingsResponseData>> GetPaymentGatewaySettingsAsync (GEOStatus location, string paymentGatewayID,Action<Exception> callback, string url = "");

        Task<AppResponse<GetCreditCardsResponseData>> GetCreditCardDetails(GEOStatus location, Action<Exception> callback, string url = "");

        /// <summary>
        /// Adding pairs the card details with a CreditCardSchedule; removal needs only the
        /// schedule.
        /// </summary>
        Task<AppResponse<AddRegisteredCreditCardResponseData>> AddCreditCardAsync(GEOStatus location, CreditCardDetails details, CreditCardSchedule ccSchedule, Action<Exception> callback, string url = "");

        Task<AppResponse<RemoveCreditCardResponseData>> RemoveCreditCard(GEOStatus location, CreditCardSchedule selectedCreditCard, Action<Exception> callback, string url = "");
    }
}
