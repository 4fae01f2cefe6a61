/*
 * Adds the cardholder's first and last names, card number and card name to the credit card details
 * it extends.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
	public class CCRegistrationDetails : CreditCardDetails
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CardNumber { get; set; }
        public string CardName { get; set; }
	}
}
