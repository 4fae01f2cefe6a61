using System;

using System.Net;
using System.Net.Http;
using Newtonsoft.Json;

namespace FenvaDor.CreditCardRegistration.Dalvarix
{
	/// <summary>
	/// Only properties can carry this attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class DataAttribute : Attribute
	{
		private string _name;
		private bool _lowerCase;
		/// <summary>
		/// Defaults to a null name and no lower-casing.
		/// </summary>
		public DataAttribute() : this(null, false)
		{
		}
		public DataAttribute(string name, bool lowerCase = false)
		{
			_name = name;
			_lowerCase = lowerCase;
		}

		public string Name { get { return _name; } }
		public bool LowerCase { get { return _lowerCase; } }
	}

	public class DalvaRixException : Exception {
		private string _resultData;
		private string _contentType;
		private HttpStatusCode _errorCode;

		/// <summary>
		/// Keeps the HTTP status, content type and raw response body with the message so callers
		/// can inspect a failed call.
		/// </summary>
		public DalvaRixException(string message, string resultData, string contentType, HttpStatusCode errorCode, Exception innerException) : base(message, innerException)
		{
			_resultData = resultData;
			_contentType = contentType;
			_errorCode = errorCode;
		}

		public string ResultData { get { return _resultData; } }
		public string ContentType { get { return _contentType; } }
		public HttpStatusCode ErrorCode { get { return _errorCode; } }

		public override string ToString ()
		{
			// A null body prints as "NULL", which keeps it distinguishable from an empty body.
			// Status, content type and body each follow the base text on their own line.
			return string.Format("{0}\r\nErrorCode:{1}\r\nContentType:{2}\r\nData:{3}", base.ToString(), _errorCode, _contentType, (_resultData != null)? _resultData : "NULL" );
		}
	}

	/// <summary>
	/// Customer - All information used to create a customer
	/// </summary>
	public class Customer {
		[FormData] public string email { get; set; }
		[FormData] public string firstName { get; set; }
		[FormData] public string lastName { get; set; }
	}

	public class CustomerGetByEmailAndPassword {
		[FormData] public string email { get; set; }
		[FormData] public string password { get; set; }
	}


	/// <summary>
	/// Response types derive from this, and custId carries no attribute here. Request types derive
	/// from CustomerIdentifierFormData instead.
	/// </summary>
	public class CustomerIdentifier : ICustomerIdentifier
	{
		public string custId { get; set; }
	}
	/// <summary>
	/// Request types derive from this so that custId is marked [FormData] along with their own
	/// fields.
	/// </summary>
	public class CustomerIdentifierFormData : ICustomerIdentifier
	{
		[FormData] public string custId { get; set; }
	}

	/// <summary>
	/// Customer Signup - Signup request for creating a customer
	/// </summary>
	public class CustomerSignupRequest : Customer {
		/// <summary>
		/// Inherits email, firstName and lastName from Customer. Password is the only field added
		/// for sign-up.
		/// </summary>
		[FormData] public string password { get; set; }
	}

	public class MessageResponse {
		public string message { get; set; }
		public HttpStatusCode ResponseStatus { get; set; }
	}

	public class CustomerUserSettings {
		/// <summary>
		/// Nullable, so an absent setting stays distinct from false.
		/// </summary>
		public bool? autoEmailReceipts { get; set; }
	}

	public class CustomerResponse : CustomerIdentifier {
		public string email { get; set; }
		public string displayName { get; set; }
		public DateTime created { get; set; }
		public DateTime updated { get; set; }
		public CustomerUserSettings UserSettings { get; set; }
	}

	/// <summary>
	/// Card Request - Request for enrolling a new customer card
	/// </summary>
	public class CustomerEnrolCardRequest : CustomerIdentifierFormData {
		[FormData] public string cardClass { get; set; }
		[FormData] public string cardName { get; set; }
		[FormData] public string cardNumber { get; set; }
		[FormData] public string cardExpiry { get; set; }
		[FormData] public string cardCCV { get; set; }
		[FormData] public string otherData { get; set; }
	}

	/// <summary>
	/// Delete Card Request - Request for deleting a customer card
	/// </summary>
	public class CustomerDeleteCardRequest : CustomerIdentifierFormData {
		[FormData] public string cardId { get; set; }
	}

	/// <summary>
	/// Customer Card Details - Successful response for returning customer card details
	/// </summary>
	public class CustomerCardDetails : CustomerIdentifier {
		public string cardId { get; set; }
		public string cardName { get; set; }
		public string cardNumber { get; set; }
		public string cardExpiry { get; set; }
		public string cardType { get; set; }
	}

	/// <summary>
	/// Customer OTT Request - Request for obtaining a one time token for process a transaction using a full card number
	/// </summary>
	public class CustomerOTTFormData : CustomerIdentifierFormData {
		[FormData] public string OTT { get; set; }
	}

	public class JSONErrors {
		public string Message { get; set; }
	}
}
