/*
 * Header of every AppRequest: device id and UTC clock, location, whether GPS is valid, and the
 * login session token.
 */
using System;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class RequestHeader
    {
        public string DeviceID { get; set; }
        public DateTime DeviceTimeUTC { get; set; }
        public GEOStatus GEOStatus { get; set; }
        public bool IsGPSValid { get; set; }
        public string LoginSessionToken { get; set; }
    }
}
