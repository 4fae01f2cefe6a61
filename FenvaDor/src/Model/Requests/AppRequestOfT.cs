/*
 * Request envelope with the call's payload in Data beside the header.
 */
namespace FenvaDor.Model.Requests
{
    public class AppRequest<T> : AppRequest
    {
        public T Data { get; set; }
    }
}
