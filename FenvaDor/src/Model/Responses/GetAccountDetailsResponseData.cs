/*
 * The account details returned for an account query.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetAccountDetailsResponseData
    {
        public AccountDetails Account { get; set; }
    }
}
