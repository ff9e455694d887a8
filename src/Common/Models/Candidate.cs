/*
 * A candidate with its vote count; the formatted count uses group separators and no decimals, e.g.
 * 1234 as 1,234.
 */
namespace MyVote.Common.Models
{
    public class Candidate
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Proposal { get; set; }

        public string ImageFullPath { get; set; }

        public int VotesCount { get; set; }

        public string VotesCountFormated => $"{VotesCount:N0}";
    }
}
