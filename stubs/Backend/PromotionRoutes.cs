// Part of the backend stand-in (see Program.cs): api/PromotionCode.

using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;

namespace Backend
{
    public static class PromotionRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<DataStampRequestData, GetPromotionCampaignDetailsResponseData>(app, state, "/{group}/api/PromotionCode/GetPromotionCampaignDetails", (request, customer, __) =>
                Api.Ok(new GetPromotionCampaignDetailsResponseData { PromotionCampaign = BackendState.Stamped(state.Seed.PromotionCampaign, request.Data?.DataStamp) }));

            Api.Call<DataStampRequestData, DataStampedResponse<List<CustomerPromocode>>>(app, state, "/{group}/api/PromotionCode/GetActivePromoCodes", (request, customer, __) =>
                Api.Ok(BackendState.Stamped(state.DataOf(customer).PromoCodes.Where(c => c.ExpiryDateUTC > DateTime.UtcNow).ToList(), request.Data?.DataStamp)));

            Api.Call<DataStampRequestData, DataStampedResponse<List<PromoCode>>>(app, state, "/{group}/api/PromotionCode/GetActiveBookingPromoCodes", (request, customer, __) =>
                Api.Ok(BackendState.Stamped(ActiveBookingCodes(state).ToList(), request.Data?.DataStamp)));

            Api.Call<DataStampRequestData, DataStampedResponse<string>>(app, state, "/{group}/api/PromotionCode/GetPaybackCreditStatus", (request, customer, __) =>
                Api.Ok(BackendState.Stamped(state.DataOf(customer).PaybackCredit ?? "", request.Data?.DataStamp)));

            Api.Call<VerifyPromoCodeRequestData, VerifyPromoCodeResponse>(app, state, "/{group}/api/PromotionCode/VerifyPromocode", (request, customer, __) =>
            {
                if (!IsActiveBookingCode(state, request.Data?.PromoCode))
                {
                    return Api.Fail<VerifyPromoCodeResponse>("The promo code " + request.Data?.PromoCode + " is not valid.");
                }
                return Api.Ok(new VerifyPromoCodeResponse());
            });
        }

        public static bool IsActiveBookingCode(BackendState state, string code)
        {
            return ActiveBookingCodes(state).Any(p => string.Equals(p.PromotionCode, code, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<PromoCode> ActiveBookingCodes(BackendState state)
        {
            return state.Seed.BookingPromoCodes.Where(p => p.ExpiryDateUTC > DateTime.UtcNow);
        }
    }
}
