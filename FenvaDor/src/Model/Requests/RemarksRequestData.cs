/*
 * The stamp of the remarks held, so current remarks are left out.
 */
namespace FenvaDor.Model.Requests
{
    public class RemarksRequestData
    {
        public string DataStamp { get; set; }
    }
}
