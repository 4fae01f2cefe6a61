/*
 * Login reply plus whether to show the card registration screen.
 */
namespace FenvaDor.Model.Responses
{
    public class OpenAuthLoginResponseData : LoginResponseData
    {
        public bool DisplayCCRegistrationScreen { get; set; }
    }
}
