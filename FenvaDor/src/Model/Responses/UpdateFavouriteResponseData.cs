/*
 * Empty reply data for updating a favourite; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class UpdateFavouriteResponseData
    {
    }
}
