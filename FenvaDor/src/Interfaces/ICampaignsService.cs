/*
 * Declares promotion queries: campaign details, active customer and booking promo codes, payback
 * credit status and promo code verification. Most calls send a data stamp with the location, and
 * stamped results come wrapped in DataStampedResponse.
 */
namespace FenvaDor.Interfaces
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using FenvaDor.Model.Entities;
    using FenvaDor.Model.Responses;
    using FenvaDor.Model.Requests;

    public interface ICampaignsService
    {
        Task<AppResponse<GetPromotionCampaignDetailsResponseData>> GetCampaignDetails(GEOStatus location, string codesDataStamp, Action<Exception> callback, string url = "");

		Task<AppResponse<DataStampedResponse<System.Collections.Generic.List<CustomerPromocode>>>> GetActivePromoCodes (GEOStatus location, string codesDataStamp, Action<Exception> callback, string url = "");

        Task<AppResponse<DataStampedResponse<string>>> GetPaybackCreditStatus(GEOStatus location, string paybackCreditDataStamp, Action<Exception> callback, string url = "");

        /// <summary>
        /// Takes no exception callback, as does GetActiveBookingPromoCodes.
        /// </summary>
        Task<AppResponse<VerifyPromoCodeResponse>> VerifyPromoCode(GEOStatus location, string promocode, string url = "");

		Task<AppResponse<DataStampedResponse<System.Collections.Generic.List<PromoCode>>>> GetActiveBookingPromoCodes (GEOStatus location, string codesDataStamp, string url = "");
    }
}
