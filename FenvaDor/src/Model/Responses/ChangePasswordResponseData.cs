/*
 * Empty reply data for a password change; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ChangePasswordResponseData
    {
    }
}
