/*
 * Translates a card type name into the code used for Realex. Matching is exact and case-sensitive,
 * and any other name, including null, returns "Unknown".
 */
namespace FenvaDor.Utilities
{
    public class CardMapper
    {
		public static string MapCardNameForRealex(string returnedName)
		{
			switch (returnedName)
			{
				case "Visa":
					return "VISA";
				case "MasterCard":
					return "MC";
				case "American Express":
					return "Amex";
				case "AmEx":
					return "Amex";
				case "laser":
					return "LASER";
				case "DinersClub":
					return "DinersClub";
				case "Discover":
					return "Discover";
				case "CB":
					return "CB";
				case "JCB":
					return "JCB";
				default:
					return "Unknown";
			}
		}
	}
}
