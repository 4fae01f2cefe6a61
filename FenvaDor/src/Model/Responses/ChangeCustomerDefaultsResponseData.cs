/*
 * Empty reply data for changing customer defaults; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class ChangeCustomerDefaultsResponseData
    {
    }
}
