/*
 * Login reply: the customer, remote app settings, and the session token that
 * RequestHeader.LoginSessionToken can carry.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class LoginResponseData
    {
        public CustomerDetails Customer { get; set; }
        public DefaultAppSettings RemoteSettings { get; set; }
        public string SessionToken { get; set; }
    }
}
