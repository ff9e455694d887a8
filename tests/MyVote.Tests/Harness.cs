using Microsoft.Extensions.Hosting;
using MyVote.App.Helpers;
using MyVote.App.ViewModels;
using MyVote.App.Views;
using MyVote.Platform;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyVote.Tests
{
    public static class Harness
    {
        static Harness()
        {
            Phone.Init();
            Api.Program.Build(new App.App().Resources["UrlAPI"].ToString()).Start();
        }

        public static MainViewModel Main => MainViewModel.GetInstance();

        public static Page Screen => App.App.Navigator.CurrentPage;

        public static T Until<T>(Func<T> value)
        {
            var result = default(T);
            Assert.True(Phone.MainThread.RunUntil(() => (result = value()) != null));
            return result;
        }

        public static void Alert(string message, bool answer = true)
        {
            var alert = (AlertArguments)Until(() => Phone.Shown.Count > 0 ? Phone.Shown.Dequeue() : null);
            Assert.Equal(message, alert.Message);
            alert.SetResult(answer);
        }

        public static void Register(string email, string confirm)
        {
            Main.Login.RegisterCommand.Execute(null);
            var register = Main.Register;
            register.Email = email;
            register.FirstName = "Ana";
            register.Country = Until(() => register.Countries)[0];
            register.City = register.Cities[1];
            register.Password = "secret";
            register.Confirm = confirm;
            register.RegisterCommand.Execute(null);
        }

        public static string NewUser()
        {
            Phone.Load(new App.App());
            var email = $"{Guid.NewGuid():N}@mail.com";
            Register(email, "secret");
            Alert(Languages.UserRegistered);
            return email;
        }

        public static void Login(string email, string password)
        {
            Main.Login.Email = email;
            Main.Login.Password = password;
            Main.Login.LoginCommand.Execute(null);
        }

        public static void LoginNewUser()
        {
            Login(NewUser(), "secret");
            Until(() => Screen as EventsPage);
        }

        public static void Open(string name)
        {
            Until(() => Main.Events.Events).Find(e => e.Name == name).SelectEventCommand.Execute(null);
        }

        public static void Vote(CandidateItemViewModel candidate, bool answer = true)
        {
            candidate.SelectCandidateCommand.Execute(null);
            Alert($"{Languages.VoteQuestion} {candidate.Name}?", answer);
            if (answer)
            {
                Alert(Languages.VoteRegistered);
            }
        }
    }
}
