namespace MobileCommunications.Constants
{
    public static class HttpConstants
    {
        /// <summary>
        /// HTTP verb that RestClient sends the request with.
        /// </summary>
        public enum RequestType
        {
            POST,
            PUT
        }
    }
}
