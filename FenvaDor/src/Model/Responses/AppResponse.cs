/*
 * Reply envelope: the header with success and errors, then the typed Data.
 */
namespace FenvaDor.Model.Responses
{
    public class AppResponse<T>
    {
        public ResponseHeader Header { get; set; }
        public T Data { get; set; }
    }
}
