/*
 * Holds the promotion advert switch together with the campaign heading, body and URL, which are
 * plain strings with no checks.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
	public class PromotionCampaignDetails
    {
        public bool PromotionAdsEnabled { get; set; }
        public string PromotionCampaignHeading { get; set; }
        public string PromotionCampaignBody { get; set; }
        public string PromotionCampaignURL { get; set; }
	}
}
