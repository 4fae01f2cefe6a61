/*
 * The alternate account types that AccountsService.GetAlternateAccountTypes receives.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetAlternateAccountTypeResultData
    {
        public AlternateAccountType[] AlternateAccounts { get; set; }
    }
}
