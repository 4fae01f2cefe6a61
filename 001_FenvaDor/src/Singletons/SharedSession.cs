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
        public string LoginSessionToken { get; set; }
        public string Password { get; set; }
    }
}
