/*
 * An empty logout payload; only the AppRequest header goes with it.
 */
namespace FenvaDor.Model.Requests
{
    public class LogoutRequestData
    {
    }
}
