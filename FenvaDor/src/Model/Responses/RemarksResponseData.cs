using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// The remark choices, stamped like the other cached parts: the request sends the stamp held.
    /// </summary>
    public class RemarksResponseData
    {
        public DataStampedResponse<RemarksData> Remarks { get; set; }
    }
}
