/*
 * A process-wide holder for the session's user and token and for each page's view model; pages and
 * view models reach it through GetInstance.
 */
using MyVote.Common.Models;

namespace MyVote.App.ViewModels
{
    public class MainViewModel
    {
        private static MainViewModel instance;

        public User User { get; set; }

        public TokenResponse Token { get; set; }

        public LoginViewModel Login { get; set; }

        public RegisterViewModel Register { get; set; }

        public EventsViewModel Events { get; set; }

        public CandidatesViewModel Candidates { get; set; }

        public AlreadyVoteViewModel AlreadyVote { get; set; }

        public EventFinishedViewModel EventFinished { get; set; }

        public ProfileViewModel Profile { get; set; }

        public MainViewModel()
        {
            // Each new MainViewModel becomes the shared instance, which drops the earlier one's
            // token and user.
            instance = this;
            Login = new LoginViewModel();
        }

        public static MainViewModel GetInstance()
        {
            // With no instance yet, the constructor stores the new one, so later calls return that
            // same object.
            return instance ?? new MainViewModel();
        }
    }
}
