using FenvaDor.Model.Common;

namespace FenvaDor.Model.Requests
{
    public class ShareAppSettingsRequestData : HomeDetails
    {

    }
}
