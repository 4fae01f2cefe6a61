/*
 * Customer profile data in two layers. CustomerDetailsMain holds the name, contact details, promo
 * code and third-party sign-in fields. CustomerDetails adds IDs, settings, message flags and
 * account status. Clone copies only the fields declared on CustomerDetailsMain.
 */
#region

using FenvaDor.Model.Common.Enums;

#endregion

namespace FenvaDor.Model.Entities
{
    public class CustomerDetails : CustomerDetailsMain
    {
        public string CustomerID { get; set; }

        public string CreditCardCustomerID { get; set; }

        public CustomerSettings Settings { get; set; }

        public bool DisplayQuickLocationDeletedMessage { get; set; }

        public bool DisplayCarTypeDeletedMessage { get; set; }

        public bool IsVerified { get; set; }

        public bool IsActive { get; set; }
        
        public bool IsDebugModeActive { get; set; }

        public bool ShowRoamingInformation { get; set; }

        public bool TAndCAccepted { get; set; }
    }

    public class CustomerDetailsMain
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string ContactNumber { get; set; }

        // in 1.9.1 changed from bool to string
        public string PromoCode { get; set; }

        // 1.8.1
        ///<summary>
        ///     User logged in using 3rd party authenticator
        ///</summary>
        public bool IsOpenAuthCustomer { get; set; }

        public string OAuthProviderUserID { get; set; }

        public OAuthProviderType OAuthProviderType { get; set; }

        /// <summary>
        /// Copies from the argument into this instance. PromoCode is not copied.
        /// </summary>
        public void Clone(CustomerDetailsMain source)
        {
            // Basics - General info
            FirstName = source.FirstName;
            LastName = source.LastName;
            ContactNumber = source.ContactNumber;
            Email = source.Email;
            IsOpenAuthCustomer = source.IsOpenAuthCustomer;

            // The sign-in provider fields are copied along with the basics, and a null source
            // throws on its first read. Fields declared on CustomerDetails, such as Settings and
            // CustomerID, are left untouched even when both objects are CustomerDetails.
            OAuthProviderType = source.OAuthProviderType;
            OAuthProviderUserID = source.OAuthProviderUserID;
        }
    }
}
