/*
 * Empty reply data for AppRequestService.AddAppRating; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class CreateAppRatingResponseData
    {
    }
}
