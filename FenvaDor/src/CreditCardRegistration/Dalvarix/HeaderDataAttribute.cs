/*
 * Same shape as FormDataAttribute: a memberless DataAttribute subclass forwarding name and
 * lowerCase to the base constructor.
 */
using System.Net.Http;

namespace FenvaDor.CreditCardRegistration.Dalvarix
{
    public class HeaderDataAttribute : DataAttribute
    {
        public HeaderDataAttribute()
        {
        }
		public HeaderDataAttribute(string name, bool lowerCase = false) : base(name, lowerCase)
        {
        }
    }
}
