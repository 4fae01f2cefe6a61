using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// Password holds the current password, NewPassword the one replacing it.
    /// </summary>
    public class ChangePasswordRequestData : PasswordChangeDetails
    {
        public string UserName { get; set; }
    }
}
