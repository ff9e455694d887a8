/*
 * The email and password that login trades for a token.
 */
namespace MyVote.Common.Models
{
    public class TokenRequest
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
