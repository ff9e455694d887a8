/*
 * End-to-end tests that run the app against the in-memory API on this machine. Each scenario loads
 * a fresh App and executes commands on the view models. Phone.RunUntil then runs the posted async
 * work until the awaited value or page appears. Alerts and prompts are answered in the order they
 * appear through Phone.Shown, so a test must take every dialog the app raises before it expects
 * the next one.
 */
using Microsoft.Extensions.Hosting;
using MyVote.App.Helpers;
using MyVote.App.ViewModels;
using MyVote.App.Views;
using MyVote.Platform;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyVote.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Runs once before the first test: it hooks up the phone platform and starts the API at
        /// the address the app's resources give.
        /// </summary>
        static AppTests()
        {
            Phone.Init();
            Api.Program.Build(new App.App().Resources["UrlAPI"].ToString()).Start();
        }

        private static MainViewModel Main => MainViewModel.GetInstance();

        private static Page Screen => App.App.Navigator.CurrentPage;

        [Fact]
        public void RegisteredUserLogsInAndSeesTheEvents()
        {
            var email = NewUser();
            // Registration pops back to the login page once the confirmation is accepted.
            Until(() => Screen as LoginPage);
            Login(email, "secret");
            Until(() => Screen as EventsPage);
            // Register picks Cities[1] of the first country, which the API lists with id 2.
            Assert.Equal(2, Main.User.CityId);
            Assert.Equal(new[] { "Mayor", "Council" }, Until(() => Main.Events.Events).ConvertAll(e => e.Name));
        }

        [Fact]
        public void RefusedRegisterAndLoginSayWhy()
        {
            var email = NewUser();
            // Confirm differs from the password, so the form stops before sending.
            Register("new" + email, "other");
            Alert(Languages.ConfirmError);
            // The email NewUser just registered is refused by the server, and the server's text
            // becomes the alert.
            Register(email, "secret");
            Alert($"The email {email} is already registered.");
            Login("new" + email, "secret");
            Alert("Wrong email or password.");
            // An empty password is caught on the phone before any request is sent.
            Login(email, "");
            Alert(Languages.LoginError);
        }

        [Fact]
        public void DeclinedVoteSendsNothingAndVoteIsCounted()
        {
            var candidate = OpenMayor()[1];
            // A declined confirmation sends nothing, so no VoteRegistered alert follows.
            Vote(candidate, false);
            Vote(candidate);
            Until(() => Screen as EventsPage);
            // The expected count comes from the item read before voting, so the freshly loaded
            // list must show exactly one more.
            Assert.Equal(candidate.VotesCount + 1, OpenMayor().Find(c => c.Id == candidate.Id).VotesCount);
        }

        [Fact]
        public void VotedEventShowsTheChosenCandidateAndRefusesASecondVote()
        {
            var candidate = OpenMayor()[0];
            Vote(candidate);
            Until(() => Screen as EventsPage);
            // Events[0] is the open Mayor event, so the app asks the server, finds the vote and
            // shows it.
            Main.Events.Events[0].SelectEventCommand.Execute(null);
            Until(() => Screen as AlreadyVotePage);
            Assert.Equal(candidate.Name, Main.AlreadyVote.Candidate.Name);
            // The earlier candidate item still works, and the server refuses a second vote in the
            // same event.
            candidate.SelectCandidateCommand.Execute(null);
            Alert($"{Languages.VoteQuestion} {candidate.Name}?");
            Alert("You already voted in this event.");
        }

        [Fact]
        public void FinishedEventShowsMostVotesFirst()
        {
            LoginNewUser();
            // Events[1] has already ended, so it opens the results without asking about a vote.
            Until(() => Main.Events.Events)[1].SelectEventCommand.Execute(null);
            Until(() => Screen as EventFinishedPage);
            // Counts 5 and 8 come back sorted with the most votes first.
            Assert.Equal(new[] { "Juan 8", "Eva 5" }, Until(() => Main.EventFinished.Candidates).ConvertAll(c => $"{c.Name} {c.VotesCountFormated}"));
        }

        [Fact]
        public void SavedProfileStaysAndAnEmptyNameSendsNothing()
        {
            var email = LoginNewUser();
            Main.Events.ModifyUserCommand.Execute(null);
            var profile = Main.Profile;
            // The profile preselects the city chosen at registration.
            Assert.Equal("Bogotá", Until(() => profile.City).Name);
            profile.User.FirstName = "Eva";
            profile.User.PhoneNumber = "555";
            // Cities[0] is the other city of the same country, with id 1.
            profile.City = profile.Cities[0];
            profile.SaveCommand.Execute(null);
            Alert(Languages.ProfileSaved);
            profile.User.FirstName = "";
            // An empty first name is refused on the phone, so the earlier save stands.
            profile.SaveCommand.Execute(null);
            Alert(Languages.NameError);
            // Logging in again reloads the user from the server, which shows the save was stored.
            Login(email, "secret");
            Until(() => Screen as EventsPage);
            Assert.Equal("Eva 555 1", $"{Main.User.FirstName} {Main.User.PhoneNumber} {Main.User.CityId}");
        }

        [Fact]
        public void ModifiedPasswordLogsInAndTheOldIsRefused()
        {
            var email = LoginNewUser();
            Main.Events.ModifyUserCommand.Execute(null);
            Main.Profile.ModifyPasswordCommand.Execute(null);
            // A wrong current password reaches the server and is refused.
            Prompt("wrong");
            Prompt("new");
            Alert("Wrong current password.");
            Main.Profile.ModifyPasswordCommand.Execute(null);
            // A cancelled first prompt sends nothing and raises no alert.
            Prompt(null);
            Main.Profile.ModifyPasswordCommand.Execute(null);
            Prompt("secret");
            Prompt("new");
            Alert(Languages.PasswordModified);
            Login(email, "secret");
            // The old password no longer works.
            Alert("Wrong email or password.");
            Login(email, "new");
            Until(() => Screen as EventsPage);
        }

        /// <summary>
        /// Runs posted work until value returns non-null, and fails the test if RunUntil gives up
        /// because the phone stays idle.
        /// </summary>
        private static T Until<T>(Func<T> value)
        {
            var result = default(T);
            Assert.True(Phone.RunUntil(() => (result = value()) != null));
            return result;
        }

        /// <summary>
        /// Takes the next alert or prompt, waiting for it the same way Until waits.
        /// </summary>
        private static object Shown() => Until(() => Phone.Shown.Count > 0 ? Phone.Shown.Dequeue() : null);

        private static void Prompt(string answer) => ((PromptArguments)Shown()).SetResult(answer);

        private static void Alert(string message, bool answer = true)
        {
            // Checks the message, then answers; true stands for the accept button.
            var alert = (AlertArguments)Shown();
            Assert.Equal(message, alert.Message);
            alert.SetResult(answer);
        }

        private static void Register(string email, string confirm)
        {
            Main.Login.RegisterCommand.Execute(null);
            var register = Main.Register;
            register.Email = email;
            register.FirstName = "Ana";
            register.LastName = "Ruiz";
            // Waits for the countries to load before choosing the first one, which also fills
            // Cities.
            register.Country = Until(() => register.Countries)[0];
            register.City = register.Cities[1];
            register.Password = "secret";
            register.Confirm = confirm;
            register.RegisterCommand.Execute(null);
        }

        private static string NewUser()
        {
            // A fresh App starts on the login page, where registration begins.
            Phone.Load(new App.App());
            // A new GUID address on each call keeps users apart on the shared server.
            var email = $"{Guid.NewGuid():N}@mail.com";
            Register(email, "secret");
            Alert(Languages.UserRegistered);
            return email;
        }

        private static void Login(string email, string password)
        {
            // Login always starts from a new App, so it can follow any screen.
            Phone.Load(new App.App());
            Main.Login.Email = email;
            Main.Login.Password = password;
            Main.Login.LoginCommand.Execute(null);
        }

        private static string LoginNewUser()
        {
            var email = NewUser();
            Login(email, "secret");
            Until(() => Screen as EventsPage);
            return email;
        }

        private static List<CandidateItemViewModel> OpenMayor()
        {
            LoginNewUser();
            Until(() => Main.Events.Events)[0].SelectEventCommand.Execute(null);
            // Waits until the candidates of the opened event are loaded.
            return Until(() => Main.Candidates?.Candidates);
        }

        private static void Vote(CandidateItemViewModel candidate, bool answer = true)
        {
            candidate.SelectCandidateCommand.Execute(null);
            Alert($"{Languages.VoteQuestion} {candidate.Name}?", answer);
            // Only an accepted vote is sent, and only that one is confirmed.
            if (answer)
            {
                Alert(Languages.VoteRegistered);
            }
        }
    }
}
