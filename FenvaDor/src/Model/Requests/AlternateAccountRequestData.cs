namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// The alternate account types of a city or fleet (null when not given); for the advanced
    /// account info, also the account name and its required fields.
    /// </summary>
    public class AlternateAccountRequestData
    {
        public int? CityID { get; set; }
        public int? FleetID { get; set; }
        public string AccountName { get; set; }
        public string[][] RequiredFields { get; set; }
    }
}
