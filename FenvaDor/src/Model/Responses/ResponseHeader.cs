/*
 * The outcome of a call: success flag, error code and text, and messages.
 */
namespace FenvaDor.Model.Responses
{
    public class ResponseHeader
    {
        public int ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public string[] Messages { get; set; }
        public bool Success { get; set; }
    }
}
