/*
 * Empty reply data for sharing app settings; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ShareAppSettingsResponseData
    {
    }
}
