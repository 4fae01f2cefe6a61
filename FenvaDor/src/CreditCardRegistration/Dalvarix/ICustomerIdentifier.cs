using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using GalaSoft.MvvmLight.Ioc;

namespace FenvaDor.CreditCardRegistration.Dalvarix
{
	/// <summary>
	/// Carries the customer identifier used by the Dalvarix card registration.
	/// </summary>
	public interface ICustomerIdentifier
	{
		/// <summary>
		/// The lower-case name stays as it stands; renaming it changes the contract.
		/// </summary>
		string custId { get; set; }
	}
}
