namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// Data the client caches under a stamp. InSync is Yes when the stamp the client sent is still
    /// current; Data is then left out and the cached copy stands.
    /// </summary>
    public class DataStampedResponse<T>
    {
        public enum InSyncCode
        {
            Yes,
            No
        }

        public InSyncCode InSync { get; set; }
        public string DataStamp { get; set; }
        public T Data { get; set; }
    }
}
