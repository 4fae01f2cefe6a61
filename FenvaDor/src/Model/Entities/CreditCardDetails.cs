namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// A card's type, masked number and expiry, plain or encrypted under KeyVersion.
    /// </summary>
    public class CreditCardDetails
    {
        public string CardType { get; set; }
        public string MaskedCardNumber { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        public string EncryptedExpiryMonth { get; set; }
        public string EncryptedExpiryYear { get; set; }
        public int KeyVersion { get; set; }
    }
}
