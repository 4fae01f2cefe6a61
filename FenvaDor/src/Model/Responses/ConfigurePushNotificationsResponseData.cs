/*
 * Empty reply data for push configuration; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ConfigurePushNotificationsResponseData
    {
    }
}
