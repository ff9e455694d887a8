/*
 * Reuses the candidate loading and ordering for a finished event.
 */
using MyVote.Common.Models;

namespace MyVote.App.ViewModels
{
    public class EventFinishedViewModel : CandidatesViewModel
    {
        public EventFinishedViewModel(EventVote eventVote)
            : base(eventVote)
        {
        }
    }
}
