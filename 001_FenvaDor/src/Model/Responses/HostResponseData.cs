using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class HostResponseData
    {
        public DataStampedResponse<List<GEOLocation>> HomeSystemBoundaries { get; set; }
    }
}
