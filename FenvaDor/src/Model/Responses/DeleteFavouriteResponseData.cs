/*
 * Empty reply data for deleting a favourite; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class DeleteFavouriteResponseData
    {
    }
}
