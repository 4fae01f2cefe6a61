/*
 * The promotion campaign's details, stamped so a current cached copy stands.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetPromotionCampaignDetailsResponseData
    {
        public DataStampedResponse<PromotionCampaignDetails> PromotionCampaign { get; set; }
    }
}
