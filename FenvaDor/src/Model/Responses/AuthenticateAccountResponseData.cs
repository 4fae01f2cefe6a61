#region Using Directives


#endregion

namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// The Response Data returned by the "Authenticate Account" Process.
    /// </summary>
    public class AuthenticateAccountResponseData 
    {
        /// <summary>
        /// Flag indicating whether the account number was authenticated.
        /// </summary> 
        public bool Authenticated { get; set; }
    }
}
