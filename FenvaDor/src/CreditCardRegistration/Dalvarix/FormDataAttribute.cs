/*
 * A DataAttribute subclass adding no members; its second constructor just passes name and
 * lowerCase to the base.
 */
using System.Net.Http;

namespace FenvaDor.CreditCardRegistration.Dalvarix
{
    public class FormDataAttribute : DataAttribute
    {
        public FormDataAttribute()
        {
        }
		public FormDataAttribute(string name, bool lowerCase = false) : base(name, lowerCase)
        {
        }
    }
}
