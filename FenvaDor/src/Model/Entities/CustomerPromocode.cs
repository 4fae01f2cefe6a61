/*
 * Holds a promotion code with its detail, identifier and UTC expiry. ToString returns only the
 * code, so displays show the code, or null when it is unset.
 */
using System;
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
	public class CustomerPromocode 
    {
        public override string ToString()
        {
            return PromotionCode;
        }

        public string Detail { get; set; }
        public DateTime ExpiryDateUTC { get; set; }
        public string Identifier { get; set; }
        public string PromotionCode { get; set; }
	}
}
