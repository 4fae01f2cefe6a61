using FenvaDor.Model.Responses;

namespace FenvaDor.Singletons
{
    /// <summary>
    /// The logged-in session: its login answer, token and password.
    /// </summary>
    public class SharedSession
    {
        private static SharedSession _instance = new SharedSession();
        public static SharedSession Instance
        {
            get
            {
                return _instance;
            }
        }

        public LoginResponseData LoginResponse { get; set; }
        /// <summary>
        /// The token of the current login; none once the login is dropped.
        /// </summary>
        public string LoginSessionToken => LoginResponse?.SessionToken;
        public string Password { get; set; }
    }
}
