/*
 * Empty reply data for resending verification; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ResendVerificationResponseData
    {
    }
}
