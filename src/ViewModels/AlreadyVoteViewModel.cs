/*
 * Holds the single candidate that the view bound to this model displays.
 */
using MyVote.Common.Models;

namespace MyVote.App.ViewModels
{
    public class AlreadyVoteViewModel
    {
        public Candidate Candidate { get; set; }

        public AlreadyVoteViewModel(Candidate candidate)
        {
            Candidate = candidate;
        }
    }
}
