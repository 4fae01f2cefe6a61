/*
 * Empty reply data for logout; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class LogoutResponseData
    {
    }
}
