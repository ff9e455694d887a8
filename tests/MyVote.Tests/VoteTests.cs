using MyVote.App.Helpers;
using MyVote.App.Views;
using Xunit;
using static MyVote.Tests.Harness;

namespace MyVote.Tests
{
    public class VoteTests
    {
        [Fact]
        public void DeclinedVoteSendsNothingAndVoteIsCounted()
        {
            LoginNewUser();
            Open("Mayor");
            var candidate = Until(() => Main.Candidates?.Candidates).Find(c => c.Name == "Luis");
            Vote(candidate, false);
            Vote(candidate);
            Until(() => Screen as EventsPage);
            LoginNewUser();
            Open("Mayor");
            Assert.Equal(candidate.VotesCount + 1, Until(() => Main.Candidates?.Candidates).Find(c => c.Name == "Luis").VotesCount);
        }

        [Fact]
        public void VotedEventShowsTheChosenCandidateAndRefusesASecondVote()
        {
            LoginNewUser();
            Open("Mayor");
            var candidate = Until(() => Main.Candidates?.Candidates)[0];
            Vote(candidate);
            Until(() => Screen as EventsPage);
            Open("Mayor");
            Until(() => Screen as AlreadyVotePage);
            Assert.Equal(candidate.Name, Main.AlreadyVote.Candidate.Name);
            candidate.SelectCandidateCommand.Execute(null);
            Alert($"{Languages.VoteQuestion} {candidate.Name}?");
            Alert("You already voted in this event.");
        }

        [Fact]
        public void FinishedEventShowsMostVotesFirst()
        {
            LoginNewUser();
            Open("Council");
            Until(() => Screen as EventFinishedPage);
            Assert.Equal(new[] { "Juan 8", "Eva 5" }, Until(() => Main.EventFinished.Candidates).ConvertAll(c => $"{c.Name} {c.VotesCountFormated}"));
        }
    }
}
