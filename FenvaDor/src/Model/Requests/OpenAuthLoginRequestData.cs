/*
 * The OpenAuth login payload: customer details, password and promo code, with HomeDetails app and
 * group details.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class OpenAuthLoginRequestData : HomeDetails
    {
        public CustomerDetailsMain Customer { get; set; }
        public string Password { get; set; }
        public string PromoCode { get; set; }
    }
}
