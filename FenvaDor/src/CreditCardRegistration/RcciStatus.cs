/*
 * Outcome of a card call; Failed, the first member, is the default value.
 */
namespace FenvaDor.CreditCardRegistration
{
    public enum RcciStatus
    {
        Failed,
        Success
    }
}
