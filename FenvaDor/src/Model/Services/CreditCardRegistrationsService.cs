/*
 * Wraps four card and payment-gateway calls to the web API, and each one follows the same pattern.
 * It builds an AppRequest stamped with the caller's location through Utils.CreateAppRequest, fills
 * its Data, picks a URL and POSTs the request through a RestClient. The response header then goes
 * to Utils.CheckResponseHeader. When that returns true, the identical request is sent once more
 * and the second response is returned in place of the first. Only TimeoutException is handled: it
 * posts a user alert through MessagingCenter and the method returns null. Callers must therefore
 * expect null, and any other exception escapes the returned task.
 */
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using MobileCommunications;
using MobileCommunications.Constants;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// Holds no state of its own; every call reads its hosts and system group from the Device
    /// singleton at call time, so changes to those settings apply to the next request.
    /// </summary>
    public class CreditCardRegistrationsService : ICreditCardRegistrationsService
    {
        /// <summary>
        /// Fetches the settings for the gateway named by paymentGatewayID. The callback is only
        /// handed to Utils.CheckResponseHeader, and this method never invokes it itself, not even
        /// on timeout.
        /// </summary>
        public async Task<AppResponse<GetPaymentGatewaySettingsResponseData>> GetPaymentGatewaySettingsAsync(GEOStatus location, string paymentGatewayID, Action<Exception> callback, string url = "")
        {
            try
            {
                // Prepare the request data
                AppRequest<GetPaymentGatewaySettingsRequestData> request = Utils.CreateAppRequest<GetPaymentGatewaySettingsRequestData>(location);
                request.Data = new GetPaymentGatewaySettingsRequestData()
                {
                    Identifier = paymentGatewayID
                };

                // Unlike the three card methods, an empty or whitespace url falls back to
                // HomeSystemURL rather than DefaultHostURL; a url supplied by the caller is used
                // as given.
                if (string.IsNullOrWhiteSpace(url))
                {
                    url = Device.Instance.HomeSystemURL;
                }

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<GetPaymentGatewaySettingsRequestData>, AppResponse<GetPaymentGatewaySettingsResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/CustomerApp/");
                AppResponse<GetPaymentGatewaySettingsResponseData> response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetPaymentGatewaySettings");

                // response?.Header passes null when no response came back. A true result triggers
                // exactly one resend of the same request object, and the second response is
                // returned without being checked again.
                if (await Utils.CheckResponseHeader<GetPaymentGatewaySettingsRequestData>(response?.Header, callback, request))
                {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "GetPaymentGatewaySettings");
                }

                return response;

            }
            catch (TimeoutException)
            {
                // Marshalled onto the main thread so that a subscriber to the "DisplayUserAlert"
                // message can show UI; execution then falls through to return null.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails() { Header = "Payment Gateway", Message = "Payment Gateway information could not be retrieved. Please restart the App and try again." }, "DisplayUserAlert"); });
            }
            // Reached only after a timeout, so null tells the caller that no response is
            // available.
            return null;
        }
        /// <summary>
        /// Lists the user's registered cards. Data is never assigned here, so the request carries
        /// only what CreateAppRequest sets from the location.
        /// </summary>
        public async Task<AppResponse<GetCreditCardsResponseData>> GetCreditCardDetails(GEOStatus location, Action<Exception> callback, string url = "")
        {
            try
            {
                // Prepare the request data
                AppRequest<AppRequest> request = Utils.CreateAppRequest<AppRequest>(location);
                if (string.IsNullOrWhiteSpace(url))
                {
                    // An empty url falls back to the same DefaultHostURL the client is built with.
                    url = Device.Instance.DefaultHostURL;
                }

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest, AppResponse<GetCreditCardsResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/CreditCard/");
                // Posts to the Get action under api/CreditCard/; Add and Remove use the same route
                // and differ only in the action name.
                AppResponse<GetCreditCardsResponseData> response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Get");

                if (await Utils.CheckResponseHeader<AppRequest>(response?.Header, callback, request))
                {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Get");
                }

                return response;

            }
            catch (TimeoutException)
            {
                // Null is returned instead of any partial list, which is why the message warns
                // that some cards may not be available.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails() { Header = "Credit Cards", Message = "Credit card information could not be retrieved, so some Credit Cards may not be available. You can try re-starting the App to see if that resolves the issue" }, "DisplayUserAlert"); });
            }
            return null;
        }
        /// <summary>
        /// Registers a card by sending the card details and its schedule entry together in one
        /// request.
        /// </summary>
        public async Task<AppResponse<AddRegisteredCreditCardResponseData>> AddCreditCardAsync(GEOStatus location, CreditCardDetails details, CreditCardSchedule ccSchedule, Action<Exception> callback, string url = "")
        {
            try
            {
                // Prepare the request data
                AppRequest<AddRegisteredCreditCardRequestData> request = Utils.CreateAppRequest<AddRegisteredCreditCardRequestData>(location);
                request.Data = new AddRegisteredCreditCardRequestData()
                {
                    Details = details,
                    Registration = ccSchedule
                };

                if (string.IsNullOrWhiteSpace(url))
                {
                    url = Device.Instance.DefaultHostURL;
                }


                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<AddRegisteredCreditCardRequestData>, AppResponse<AddRegisteredCreditCardResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/CreditCard/");
                AppResponse<AddRegisteredCreditCardResponseData> response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Add");

                // Same single-resend rule as the other calls; because the identical request is
                // posted again, a resend of Add submits the same card details a second time.
                if (await Utils.CheckResponseHeader<AddRegisteredCreditCardRequestData>(response?.Header, callback, request))
                {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Add");
                }

                return response;

            }
            catch (TimeoutException)
            {
                // Null follows this alert, so a null result is the caller's only sign that the
                // save was not confirmed.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails() { Header = "Credit Card", Message = "The Credit Card could not be saved. Please try again later" }, "DisplayUserAlert"); });
            }
            return null;
        }
        /// <summary>
        /// Sends the whole selected CreditCardSchedule as the Registration, not just an identifier,
        /// to name the card to remove.
        /// </summary>
        public async Task<AppResponse<RemoveCreditCardResponseData>> RemoveCreditCard(GEOStatus location, CreditCardSchedule selectedCreditCard, Action<Exception> callback, string url = "")
        {
            try
            {
                // Prepare the request data
                AppRequest<RemoveCreditCardRequestData> request = Utils.CreateAppRequest<RemoveCreditCardRequestData>(location);
                request.Data = new RemoveCreditCardRequestData()
                {
                    Registration = selectedCreditCard
                };

                if (string.IsNullOrWhiteSpace(url))
                {
                    url = Device.Instance.DefaultHostURL;
                }


                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<RemoveCreditCardRequestData>, AppResponse<RemoveCreditCardResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/CreditCard/");
                AppResponse<RemoveCreditCardResponseData> response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Remove");

                if (await Utils.CheckResponseHeader<RemoveCreditCardRequestData>(response?.Header, callback, request))
                {
                    response = await service.ProcessRequest(url, HttpConstants.RequestType.POST, request, "Remove");
                }

                return response;

            }
            catch (TimeoutException)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails() { Header = "Credit Card", Message = "The Credit Card could not be removed. Please try again later" }, "DisplayUserAlert"); });
            }

            // Null after a timeout, as in the other methods.
            return null;
        }

    }
}
