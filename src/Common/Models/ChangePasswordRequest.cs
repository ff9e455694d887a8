/*
 * Current and new password sent to change the signed-in user's password.
 */
namespace MyVote.Common.Models
{
    public class ChangePasswordRequest
    {
        public string OldPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
