namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// The stamp of the caller's cached copy; the server leaves the data out when it is current.
    /// </summary>
    public class DataStampRequestData
    {
        public string DataStamp { get; set; }
    }
}
