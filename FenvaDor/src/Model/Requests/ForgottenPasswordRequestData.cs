/*
 * The email address a forgotten-password request is made for.
 */
namespace FenvaDor.Model.Requests
{
    public class ForgottenPasswordRequestData
    {
        public string Email { get; set; }
    }
}
