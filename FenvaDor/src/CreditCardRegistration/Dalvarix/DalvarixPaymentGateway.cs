/*
 * Registers and deletes cards with a payment gateway by posting form-encoded requests. Each public
 * method builds a request object. PostAsync sends the request's [FormData] string properties to
 * the URL last given to SetServiceUrl plus the action, using the credentials of the given gateway
 * settings or the default ones, and reads the JSON answer as T. An HTTP error response becomes a
 * DalvaRixException, carrying the gateway's JSON message when there is one.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Newtonsoft.Json;

namespace FenvaDor.CreditCardRegistration.Dalvarix
{
	/// <summary>
	/// The payment gateway client: posts the [FormData] fields of the Dalvarix request types to the
	/// gateway, signed with the gateway's partner credentials (user name, password, merchant group
	/// as the app id). A refused call throws a DalvaRixException carrying the gateway's message.
	/// </summary>
	public class DalvarixPaymentGateway : IPaymentGateway
	{
		private string _serviceUrl;

		public void SetServiceUrl(string url)
		{
			_serviceUrl = url;
		}

		public async Task<RcciResult> RegisterCreditCardInformationAsync(string customerId, CCRegistrationDetails ccDetails)
		{
			// Example: ExpiryMonth 3 and ExpiryYear 2027 give "03/27", because only the last two
			// digits of the year are kept.
			var card = await PostAsync<CustomerCardDetails>("customer/card", Device.Instance.DefaultPaymentGateway, new CustomerEnrolCardRequest
			{
				custId = customerId,
				cardClass = ccDetails.CardType,
				cardName = ccDetails.CardName,
				cardNumber = ccDetails.CardNumber,
				cardExpiry = string.Format("{0:00}/{1:00}", ccDetails.ExpiryMonth, ccDetails.ExpiryYear % 100)
			});
			// Success is returned only when the post did not throw. A failed call raises its
			// exception instead of returning Failed.
			return new RcciResult { ResultStatus = RcciStatus.Success, RegisteredCreditCardId = card.cardId };
		}

		public async Task<RcciResult> DeleteCreditCardInformationAsync(string customerId, CreditCardSchedule schedule, PaymentGatewaySettings gateWaySettings = null)
		{
			// When no gateway settings are passed, the default gateway is used. The schedule's
			// RCCI is sent as the card id.
			await PostAsync<MessageResponse>("customer/card/delete", gateWaySettings ?? Device.Instance.DefaultPaymentGateway,
				new CustomerDeleteCardRequest { custId = customerId, cardId = schedule.RCCI });
			return new RcciResult { ResultStatus = RcciStatus.Success };
		}

		private async Task<T> PostAsync<T>(string action, PaymentGatewaySettings settings, object data)
		{
			var request = Utils.CreateFormDataClient(Utils.CreateURL(_serviceUrl, action), settings.UserName, settings.Password, settings.MerchantGroupId);
			var body = Encoding.UTF8.GetBytes(ToFormData(data));
			// The body is fully written and the request stream disposed before the response is
			// requested.
			using (var stream = await request.GetRequestStreamAsync())
			{
				await stream.WriteAsync(body, 0, body.Length);
			}
			try
			{
				using (var response = await request.GetResponseAsync())
				{
					return JsonConvert.DeserializeObject<T>(await ReadAsync(response));
				}
			}
			catch (WebException ex) when (ex.Response is HttpWebResponse response)
			{
				var text = await ReadAsync(response);
				// The error body is read as JSONErrors only for a JSON content type. Otherwise, or
				// when it has no message, the WebException's own message is used.
				var message = response.ContentType != null && response.ContentType.StartsWith("application/json")
					? JsonConvert.DeserializeObject<JSONErrors>(text)?.Message
					: null;
				throw new DalvaRixException(message ?? ex.Message, text, response.ContentType, response.StatusCode, ex);
			}
		}

		private static async Task<string> ReadAsync(WebResponse response)
		{
			using (var reader = new StreamReader(response.GetResponseStream()))
			{
				return await reader.ReadToEndAsync();
			}
		}

		/// <summary>
		/// The set [FormData] properties of the request, url-encoded.
		/// </summary>
		private static string ToFormData(object data)
		{
			// Only properties that have the attribute and hold a non-null string are sent. The
			// attribute's Name overrides the property name. Example: custId "a b" becomes
			// custId=a%20b.
			return string.Join("&", data.GetType().GetRuntimeProperties()
				.Select(p => new { Attribute = p.GetCustomAttribute<FormDataAttribute>(), Name = p.Name, Value = p.GetValue(data) as string })
				.Where(f => f.Attribute != null && f.Value != null)
				.Select(f => Uri.EscapeDataString(f.Attribute.Name ?? f.Name) + "=" + Uri.EscapeDataString(f.Value)));
		}
	}
}
