/*
 * PasswordChangeDetails inherits Password, so one change request carries both the current password
 * and the new one.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
    public class PasswordDetails
    {
        public string Password { get; set; }
    }
    public class PasswordChangeDetails : PasswordDetails
    {
        public string NewPassword { get; set; }
    }
}
