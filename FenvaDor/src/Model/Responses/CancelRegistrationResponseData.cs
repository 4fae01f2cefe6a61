/*
 * Empty reply data for cancelling a registration; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class CancelRegistrationResponseData
    {
    }
}
