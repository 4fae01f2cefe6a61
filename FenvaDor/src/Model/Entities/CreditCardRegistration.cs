/*
 * Stores a registered payment card and derives display values from it. The expiry month, expiry
 * year and card number may be held encrypted. The JsonIgnore getters decrypt them through a lazily
 * resolved IEncryption using KeyVersion minus one. They fall back to the plain fields when data is
 * missing or decryption fails. IsExpired reads the decrypted expiry getters, not ExpiryMonth and
 * ExpiryYear directly.
 */
#region

using System;
using System.Globalization;
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.Interfaces;
using Newtonsoft.Json;

#endregion

namespace FenvaDor.Model.Entities
{
    public class CreditCardRegistration
    {
        private IEncryption _encryptor;

        public string Identifier { get; set; }

        public string RCCI { get; set; }

        public string CardName { get; set; }

        public string ProviderIdentifier { get; set; }

        public string ProviderName { get; set; }

        public string ProviderGlobalIdentifier { get; set; }

        public string RegisteredPaymentGatewayID { get; set; }

        public bool IsDefault { get; set; }

        public bool CardPaymentGatewayActive { get; set; }

        public string MaskedCardNumber { get; set; }

        public int? ExpiryMonth { get; set; }

        public int? ExpiryYear { get; set; }

        public string EncryptedExpiryYear { get; set; }

        public string EncryptedExpiryMonth { get; set; }

        public int? KeyVersion { get; set; }

        #region Service members

        private IEncryption Encryptor
        {
            get
            {
                // Resolved from the SimpleIoc container on first use and cached in _encryptor, so
                // no encryption service is needed until a decrypted value is read.
                return _encryptor ?? (_encryptor = SimpleIoc.Default.GetInstance<IEncryption>());
            }
        }

        [JsonIgnore]
        public int? DecryptedExpiryMonth
        {
            get
            {
                try
                {
                    // Decrypts only when the encrypted text is non-blank and KeyVersion is set;
                    // the key index passed is KeyVersion minus one, e.g. KeyVersion 2 passes 1. A
                    // parse or decrypt failure returns plain ExpiryMonth.
                    return !string.IsNullOrWhiteSpace(EncryptedExpiryMonth) && KeyVersion != null ? int.Parse(Encryptor.Decrypt(EncryptedExpiryMonth, KeyVersion.Value - 1)) : ExpiryMonth;
                }
                catch (Exception)
                {
                    return ExpiryMonth;
                }
            }
        }

        [JsonIgnore]
        public int? DecryptedExpiryYear
        {
            get
            {
                try
                {
                    // Same rule as the month: missing input or any failure yields plain
                    // ExpiryYear.
                    return !string.IsNullOrWhiteSpace(EncryptedExpiryYear) && KeyVersion != null ? int.Parse(Encryptor.Decrypt(EncryptedExpiryYear, KeyVersion.Value - 1)) : ExpiryYear;
                }
                catch (Exception)
                {
                    return ExpiryYear;
                }
            }
        }

        [JsonIgnore]
        public string DecryptedCardNumber
        {
            get
            {
                var cardNumber = string.Empty;

                try
                {
                    if (!string.IsNullOrWhiteSpace(MaskedCardNumber) && KeyVersion.HasValue)
                    {
                        cardNumber = Encryptor.Decrypt(MaskedCardNumber, KeyVersion.Value - 1);
                    }
                }
                catch (Exception)
                {
                    // Safety..should not occur.
                    cardNumber = MaskedCardNumber;
                }

                // Only the last four characters are shown, e.g. a decrypted 123456789012 gives
                // **** **** **** 9012. A blank value, or one of four characters or fewer, gives
                // all stars. So does a card with no KeyVersion, since nothing is decrypted.
                return !string.IsNullOrWhiteSpace(cardNumber) && cardNumber.Length > 4 ? string.Format("**** **** **** {0}", cardNumber.Substring(cardNumber.Length - 4, 4)) : "**** **** **** ****";
            }
        }

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                try
                {
                    if (DecryptedExpiryMonth == null || DecryptedExpiryYear == null)
                    {
                        return false;
                    }

                    var month = DecryptedExpiryMonth.Value;
                    var year = DecryptedExpiryYear.Value;

                    // Maps a two-digit year to four digits using the current culture's calendar; a
                    // four-digit year stays as it is.
                    var four = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(year);

                    // Expiry is the last second of the expiry month, e.g. month 2 and year 2024
                    // give 29 Feb 2024 23:59:59. An out-of-range month throws, and the catch
                    // returns false.
                    var expiryDate = new DateTime(four, month, DateTime.DaysInMonth(four, month), 23, 59, 59);

                    if (expiryDate < DateTime.UtcNow)
                    {
                        return true;
                    }

                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        #endregion

        public override string ToString()
        {
            return CardName;
        }
    }
}
