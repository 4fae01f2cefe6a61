/*
 * Reply of SendHostRequest: the home system's URL and its stamped boundary locations.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class HostResponseData
    {
        public string HomeSystemURL { get; set; }
        public DataStampedResponse<List<GEOLocation>> HomeSystemBoundaries { get; set; }
    }
}
