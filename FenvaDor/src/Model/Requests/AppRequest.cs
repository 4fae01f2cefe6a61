namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// The envelope of every call: the header that identifies the device, its location and session.
    /// </summary>
    public class AppRequest
    {
        public RequestHeader Header { get; set; }
    }
}
