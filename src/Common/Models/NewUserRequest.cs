/*
 * A user plus the password, sent once when registering.
 */
namespace MyVote.Common.Models
{
    public class NewUserRequest : User
    {
        public string Password { get; set; }
    }
}
