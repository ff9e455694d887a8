/*
 * The token login returns, later sent as the bearer header.
 */
namespace MyVote.Common.Models
{
    public class TokenResponse
    {
        public string Token { get; set; }
    }
}
