/*
 * Carries customer booking defaults and account details together for a change-defaults request.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor
{
    public class ChangeCustomerDefaultsRequestData
    {
        public CustomerBookingDefaults BookingDefaults { get; set; }
        public AccountDetails Account { get; set; }
    }
}
