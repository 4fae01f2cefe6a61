/*
 * Empty reply data for changing account details; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ChangeAccountDetailsResponseData
    {
    }
}
