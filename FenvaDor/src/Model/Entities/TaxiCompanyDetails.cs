/*
 * Holds a company name and its contact number.
 */
namespace FenvaDor.Model.Entities
{
    public class TaxiCompanyDetails
    {
        public string CompanyName { get; set; }

        public string TelopContactNumber { get; set; }
    }
}
