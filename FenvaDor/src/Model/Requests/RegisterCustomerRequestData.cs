/*
 * A new customer's details and password, with HomeDetails app and group details.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class RegisterCustomerRequestData : HomeDetails
    {
        public CustomerDetailsMain Customer { get; set; }
        public string Password { get; set; }
    }
}
