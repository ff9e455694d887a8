/*
 * Body sent to cast a vote for one candidate.
 */
namespace MyVote.Common.Models
{
    public class VoteRequest
    {
        public int CandidateId { get; set; }

        public string UserEmail { get; set; }
    }
}
