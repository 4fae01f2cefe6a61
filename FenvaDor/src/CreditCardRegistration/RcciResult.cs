namespace FenvaDor.CreditCardRegistration
{
    /// <summary>
    /// The payment gateway's answer to a card registration.
    /// </summary>
    public class RcciResult
    {
        public RcciStatus ResultStatus { get; set; }
        public string RegisteredCreditCardId { get; set; }
    }
}
