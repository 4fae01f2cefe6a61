/*
 * HomeDetails whose constructor fills AppDetails and GroupDetails with empty objects, ready for
 * the caller to set.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Requests
{
    public class ShareAppSettingsRequestData : HomeDetails
    {
        public ShareAppSettingsRequestData()
        {
            AppDetails = new AppDetails();
            GroupDetails = new SystemGroupDetails();
        }
    }
}
