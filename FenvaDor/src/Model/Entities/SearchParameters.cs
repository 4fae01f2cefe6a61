/*
 * Whether a fare estimate must follow once a search completes.
 */
namespace FenvaDor.Model.Entities
{
    public class SearchParameters
    {
        public bool FareEstimateRequiredAfterSearch { get; set; }
    }
}
