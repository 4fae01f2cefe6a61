/*
 * Each method wraps its arguments in a request data object and returns ServiceCall.Send's task for
 * the promotions controller and that method's action. ServiceCall supplies the shared behaviour:
 * the request is stamped with the given location, it is sent once more when the header check asks,
 * and an exception gives a null result. The three data-stamped reads pass the caller's error
 * callback to ServiceCall. VerifyPromoCode and GetActiveBookingPromoCodes pass null instead, so
 * for them a failure shows only as a null response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using static FenvaDor.Model.Constants.GlobalConstants;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// Promotion calls to api/PromotionCode.
    /// </summary>
    public class CampaignsService : ICampaignsService
    {
        public Task<AppResponse<GetPromotionCampaignDetailsResponseData>> GetCampaignDetails(GEOStatus location, string codesDataStamp, Action<Exception> callback, string url = "")
        {
            // The url defaults to the empty string, and ServiceCall replaces any blank url with
            // Device.Instance.DefaultHostURL.
            return ServiceCall.Send<DataStampRequestData, GetPromotionCampaignDetailsResponseData>(WEBAPI_CONTROLLER_PROMOTIONS, WEBAPI_ACTION_GETCAMPAIGNDETAILS, location, new DataStampRequestData { DataStamp = codesDataStamp }, callback, url);
        }

        public Task<AppResponse<DataStampedResponse<List<CustomerPromocode>>>> GetActivePromoCodes(GEOStatus location, string codesDataStamp, Action<Exception> callback, string url = "")
        {
            return ServiceCall.Send<DataStampRequestData, DataStampedResponse<List<CustomerPromocode>>>(WEBAPI_CONTROLLER_PROMOTIONS, WEBAPI_ACTION_GETACTIVEPROMOCODES, location, new DataStampRequestData { DataStamp = codesDataStamp }, callback, url);
        }

        /// <summary>
        /// The body is the same DataStampRequestData that the code reads send; only the action
        /// differs, and the answer's payload is a single string.
        /// </summary>
        public Task<AppResponse<DataStampedResponse<string>>> GetPaybackCreditStatus(GEOStatus location, string paybackCreditDataStamp, Action<Exception> callback, string url = "")
        {
            return ServiceCall.Send<DataStampRequestData, DataStampedResponse<string>>(WEBAPI_CONTROLLER_PROMOTIONS, WEBAPI_ACTION_GETPAYBACKCREDITSTATUS, location, new DataStampRequestData { DataStamp = paybackCreditDataStamp }, callback, url);
        }

        /// <summary>
        /// With no callback, an exception raised while sending is swallowed and the task gives
        /// null, so callers must test the result for null.
        /// </summary>
        public Task<AppResponse<VerifyPromoCodeResponse>> VerifyPromoCode(GEOStatus location, string promocode, string url = "")
        {
            return ServiceCall.Send<VerifyPromoCodeRequestData, VerifyPromoCodeResponse>(WEBAPI_CONTROLLER_PROMOTIONS, WEBAPI_ACTION_VERIFYPROMOCODE, location, new VerifyPromoCodeRequestData { PromoCode = promocode }, null, url);
        }

        /// <summary>
        /// Gives PromoCode items, where GetActivePromoCodes gives CustomerPromocode items, and it
        /// also sends no callback.
        /// </summary>
        public Task<AppResponse<DataStampedResponse<List<PromoCode>>>> GetActiveBookingPromoCodes(GEOStatus location, string codesDataStamp, string url = "")
        {
            return ServiceCall.Send<DataStampRequestData, DataStampedResponse<List<PromoCode>>>(WEBAPI_CONTROLLER_PROMOTIONS, WEBAPI_ACTION_GETACTIVEBOOKINGPROMOCODES, location, new DataStampRequestData { DataStamp = codesDataStamp }, null, url);
        }
    }
}
