namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// A registration to verify (email and code), to send a new code for (email), or to cancel
    /// (email and user id).
    /// </summary>
    public class CustomerVerificationRequestData
    {
        public string Email { get; set; }
        public string VerificationCode { get; set; }
        public string UserID { get; set; }
    }
}
