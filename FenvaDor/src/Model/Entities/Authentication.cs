/*
 * Carries a user's identity values: the two ID values, email, Id and the IsOpenAuthUser flag, all
 * as plain settable properties.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
	public class Authentication
    {
        public string IDValue1 { get; set; }
        public string IDValue2 { get; set; }
        public string Email { get; set; }
        public bool IsOpenAuthUser { get; set; }
        public string Id { get; set; }
	}
}
