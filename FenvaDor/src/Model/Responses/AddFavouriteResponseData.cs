/*
 * Empty reply data for adding a favourite; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class AddFavouriteResponseData
    {
    }
}
