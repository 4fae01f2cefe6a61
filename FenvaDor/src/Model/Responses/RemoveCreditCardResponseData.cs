/*
 * Empty reply data for removing a card; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class RemoveCreditCardResponseData
    {
    }
}
