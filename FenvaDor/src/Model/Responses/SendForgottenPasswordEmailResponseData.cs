#region Using Directives

using FenvaDor.Model.Common.Enums;
using FenvaDor.CreditCardRegistration.Dalvarix;

#endregion

namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// Used by the "SendForgottentPasswordEmailProcess" to return the result of sending an email.
    /// </summary>
    public class SendForgottenPasswordEmailResponseData : MessageResponse
    {
        #region Properties

        /// <summary>
        /// The message type of information relayed by the response object.
        /// </summary>
        /// <value>The type of the result.</value>
        public ForgottenPasswordNotificationType NotificationType { get; set; }
        #endregion
    }
}
