/*
 * Reply data for AppRequestService.AcceptUpdatedTAndCs; it has no members, so the header carries
 * the result.
 */
namespace FenvaDor.Model.Responses
{
    public class AcceptTAndCResponseData
    {
    }
}
