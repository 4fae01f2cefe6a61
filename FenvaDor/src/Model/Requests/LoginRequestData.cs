/*
 * Username and password login, sent with HomeDetails app and group details.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Requests
{
    public class LoginRequestData : HomeDetails
    {
        public string Password { get; set; }
        public string UserName { get; set; }
    }
}
