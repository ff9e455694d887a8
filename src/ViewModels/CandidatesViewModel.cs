/*
 * Loads one event's candidates when built and keeps them sorted by votes, most first.
 */
using MyVote.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace MyVote.App.ViewModels
{
    public class CandidatesViewModel : BaseViewModel
    {
        private List<CandidateItemViewModel> candidates;

        public EventVote EventVote { get; }

        public List<CandidateItemViewModel> Candidates
        {
            get => candidates;
            set => Set(ref candidates, value);
        }

        public CandidatesViewModel(EventVote eventVote)
        {
            EventVote = eventVote;
            LoadCandidates();
        }

        /// <summary>
        /// Started from the constructor without being awaited. The list stays null until the reply
        /// arrives, and it stays null if the reply fails, after the error alert.
        /// </summary>
        private async void LoadCandidates()
        {
            var response = await Send<List<CandidateItemViewModel>>($"/Events/{EventVote.Id}/Candidates");
            // E.g. counts 5 and 8 come out as 8, then 5.
            Candidates = ((List<CandidateItemViewModel>)response.Result)?.OrderByDescending(c => c.VotesCount).ToList();
        }
    }
}
