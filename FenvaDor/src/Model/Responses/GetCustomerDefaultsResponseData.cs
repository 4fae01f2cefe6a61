/*
 * The customer's booking defaults as the service returns them.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetCustomerDefaultsResponseData
    {
        public CustomerBookingDefaults BookingDefaults { get; set; }
    }
}
