namespace FenvaDor.Utilities
{
    using System;
    using System.Linq;
	using FenvaDor.Interfaces;
	using FenvaDor.Model.Entities;
	using Newtonsoft.Json;
	using GalaSoft.MvvmLight.Views;
	using GalaSoft.MvvmLight.Ioc;
    using System.Net.Http;
    using FenvaDor.Model.Requests;
    using FenvaDor.Model.Responses;

    /// <summary>
    /// Card helpers shared by the card screens: a Luhn checksum over digit arrays and a check of a
    /// new card name against the cached card list.
    /// </summary>
    public class CardUtils 
    {
        /// <summary>
        /// The check lookup table.
        /// </summary>
        private static readonly int[] results = { -0, 2, 4, 6, 8, 1, 3, 5, 7, 9 };

        /// <summary>
        /// Luhn's algorithm.
        /// </summary>
        /// <param name="digits">
        /// Array of integers from right to left
        /// </param>
        /// <returns>
        /// true/false
        /// </returns>
        public static bool LuhnCheck(int[] digits)
        {
            // A null array is rejected here so that CheckDigits can assume a non-null input.
            if (digits == null)
            {
                throw new ArgumentNullException("digits");
            }

            // An empty array sums to 0 and so passes the check.
            return CheckDigits(digits);
        }

        /// <summary>
        /// Called after the calculation, to project results and perform a modulus 10 check.
        /// </summary>
        /// <param name="digits">
        /// Source integer.
        /// </param>
        /// <returns>
        /// The Luhn check.
        /// </returns>
        private static bool CheckDigits(int[] digits)
        {
            // The last element is never doubled, and every second element before it is, whatever
            // the length. For a doubled digit d, 2*d%10 + d/5 equals the digit sum of 2*d. For
            // example, 7 gives 14%10 + 1 = 5, which is 1+4, and 4 gives 8 + 0 = 8. For {1, 8}, the
            // 1 is doubled to 2, and 2 + 8 = 10 passes.
            return (digits
                .Select((d, i) => i % 2 == digits.Length % 2 ? (2 * d % 10) + (d / 5) : d)
                .Sum() % 10) == 0;
        }

        /// <summary>
        /// checks for unique card name
        /// </summary>
        /// <param name="name">card name</param>
        /// <returns>whether or not the specified name is unique</returns>
        public static bool CheckForDuplicateCardName (string name)
		{
			// Reads only the local cache, so a card registered since the last refresh is not seen.
			var cardRegistrationList = CreditCardManager.GetCreditCardRegistrationsFromCache("CachedRemoteSystemCreditCards");
			// Returns true when a cached card already has this exact name. The comparison is
			// case-sensitive and ordinal. A missing cache counts as no duplicate.
			return cardRegistrationList != null && cardRegistrationList.Any(card => card.CardName == name);
		}
	}

}
