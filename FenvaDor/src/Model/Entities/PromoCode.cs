/*
 * Promotion details: identifier, code, description, UTC expiry, and an amount with its ISO
 * currency symbol and code.
 */
#region

using System;

#endregion

namespace FenvaDor.Model.Entities
{
    public class PromoCode
    {
        // 1.9.4
        public string Identifier { get; set; }

        public string PromotionCode { get; set; }

        public string Detail { get; set; }

        public DateTime ExpiryDateUTC { get; set; }

        public decimal Amount { get; set; }

        public string ISOCurrencySymbol { get; set; }

        public string ISOCurrencyCode { get; set; }
    }
}
