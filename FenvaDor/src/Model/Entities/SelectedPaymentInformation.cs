/*
 * Records the chosen payment method, whether the user is roaming, and a registered card, which may
 * be null.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
	public class SelectedPaymentInformation
    {
        public BookingPaymentMethod PaymentMethod { get; set; }
        public bool IsRoaming { get; set; }
        public CreditCardSchedule RegisteredCard { get; set; }
    }
}
