namespace FenvaDor.Model.Responses
{
    public class RegisterCustomerResponseData
    {
        /// <summary>
        /// The new customer's id, which cancelling the registration needs.
        /// </summary>
        public string CustomerID { get; set; }
    }
}
