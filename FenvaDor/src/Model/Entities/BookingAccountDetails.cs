namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// The account a booking is charged to, with the booking's order number.
    /// </summary>
    public class BookingAccountDetails : AccountDetails
    {
        public string OrderNumber { get; set; }
    }
}
