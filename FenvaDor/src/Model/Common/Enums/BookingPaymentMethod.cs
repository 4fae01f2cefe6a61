/*
 * Lists booking payment methods, with zero as the unset value.
 */
namespace FenvaDor.Model.Common.Enums
{
    public enum BookingPaymentMethod
    {
        Unknow = 0,
        Cash = 1,
        Account = 2,
        Card = 3,
        Other = 4
    }
}
