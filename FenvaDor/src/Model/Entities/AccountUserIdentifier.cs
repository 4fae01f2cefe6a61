/*
 * Holds an account number and PIN together with a user number and PIN.
 */
namespace FenvaDor.Model.Entities
{
    public class AccountUserIdentifier
    {
        public string AccountNumber { get; set; }
        public string AccountPIN { get; set; }
        public string UserNumber { get; set; }
        public string UserPIN { get; set; }
    }
}
