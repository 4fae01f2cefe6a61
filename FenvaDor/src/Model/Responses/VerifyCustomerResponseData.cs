/*
 * Empty reply data for verifying a customer; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class VerifyCustomerResponseData
    {
    }
}
