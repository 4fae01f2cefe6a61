/*
 * Keeps a logged-in user's registered credit cards. It merges a newly returned list into the known
 * registrations, and reads and writes the cards through IsolatedStorageManager. The storage key is
 * the user name with "@" replaced by "_", followed by the caller's key.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using System;

namespace FenvaDor.Utilities
{
    public class CreditCardManager
    {
        public static CreditCardSchedule[] UpdateRegisteredCreditCardsList(CreditCardSchedule[] newList, CreditCardSchedule[] existingRegistrations)
		{
            if (existingRegistrations != null && newList != null)
            {
                // The result holds every existing registration plus one slot, and only the last
                // entry of newList is appended: 3 existing and 4 new give 4 entries.
                CreditCardSchedule[] combinedList = new CreditCardSchedule[existingRegistrations.Length + 1];
                int counter = 0;
                foreach (var item in existingRegistrations)
                {
                    combinedList[counter] = item;
                    counter++;
                }
                combinedList[combinedList.Length - 1] = newList[newList.Length - 1];
                // The appended card is tagged with the device's default payment gateway.
                combinedList[combinedList.Length - 1].RegisteredPaymentGatewayID = Device.Instance.DefaultPaymentGateway.Identifier;
                return combinedList;
            }
            return null;
        }


        public static void AddCreditCardRegistrationsToCache(string key, CreditCardSchedule[] list)
        {
			IsolatedStorageManager<CreditCardSchedule[]>.AddToIsolatedStorage(Utils.LoggedInUserName.Replace("@", "_") + key, list);
        }

        public static CreditCardSchedule[] GetCreditCardRegistrationsFromCache(string key)
        {
            if (!string.IsNullOrEmpty(Utils.LoggedInUserName))
            {
                var result = IsolatedStorageManager<CreditCardSchedule[]>.RetrieveFromIsolatedStorage(Utils.LoggedInUserName.Replace("@", "_") + key);
                // A missing stored value yields an empty array rather than null, as does having no
                // logged-in user.
                return result == null ? new CreditCardSchedule[] { } : result;
            }
            return new CreditCardSchedule[] { };
		}
    }
}
