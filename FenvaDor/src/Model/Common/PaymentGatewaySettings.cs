/*
 * Describes one configured credit card payment gateway: the interface it uses, its connection and
 * login details, the card types it accepts, and flags for default, active and multiple-card use.
 */
using System.Collections.Generic;

namespace FenvaDor.Model.Common
{
    public class PaymentGatewaySettings
    {
        /// <summary>
        /// Members are numbered explicitly from 1, so an unset InterfaceType holds 0, which matches
        /// none of them.
        /// </summary>
        public enum CreditCardInterfaceType
        {
            MELBEMEX = 1,

            BPOINT = 2,

            REALEX = 3,

            PNI = 4,

            DALVARIX = 5
        }


        public string Identifier { get; set; }

        public string GlobalIdentifier { get; set; }

        public string Name { get; set; }

        public CreditCardInterfaceType InterfaceType { get; set; }

        public string MerchantGroupId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Url { get; set; }

        public string Disclaimer { get; set; }

        public string CardIOAppToken { get; set; }

        public int? KeyVersion { get; set; }

        public List<string> AcceptedCardTypes { get; set; }

        public bool IsDefault { get; set; }

        public bool IsActive { get; set; }

        public bool AllowMultipleCards { get; set; }
    }
}
