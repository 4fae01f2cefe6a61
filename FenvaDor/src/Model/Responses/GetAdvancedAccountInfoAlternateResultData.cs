/*
 * Empty reply data for AccountsService.GetAdvancedAccountInfoAlternate; the header carries the
 * result.
 */
namespace FenvaDor.Model.Responses
{
    public class GetAdvancedAccountInfoAlternateResultData
    {
    }
}
