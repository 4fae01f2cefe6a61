/*
 * Holds display names for supported card brands as string constants, so callers compare against
 * one shared spelling.
 */
namespace FenvaDor.Model.Common.Enums
{
	public static class CreditCardTypes
	{
		public const string CARDTYPE_AMERICANEXPRESS = "American Express";

		public const string CARDTYPE_DISCOVER = "Discover";

		public const string CARDTYPE_JCB = "JCB";

		public const string CARDTYPE_MASTERCARD = "MasterCard";

		public const string CARDTYPE_VISA = "Visa";

		public const string CARDTYPE_DINERSCLUB = "DinersClub";
	}
}
