/*
 * Validates the login form, then trades the email and password for a token and fetches the user's
 * profile. Only when both calls succeed does it replace the navigation stack with the events page.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.App.Helpers;
using MyVote.App.Views;
using MyVote.Common.Models;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public ICommand LoginCommand => new RelayCommand(Login);

        public ICommand RegisterCommand => new RelayCommand(Register);

        private async void Login()
        {
            if (string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Password))
            {
                await Alert(Languages.LoginError);
                return;
            }

            var main = MainViewModel.GetInstance();
            // Each call shows its own error alert; a failed token call leaves Token null, and the
            // profile request is then skipped.
            main.Token = (TokenResponse)(await Send<TokenResponse>("/Account/CreateToken", new TokenRequest { Username = Email, Password = Password })).Result;
            main.User = main.Token == null ? null : (User)(await Send<User>($"/Account/{Email}")).Result;
            if (main.User != null)
            {
                main.Events = new EventsViewModel();
                // A fresh NavigationPage instead of a push, so Back cannot return to the login
                // page.
                App.Navigator = new NavigationPage(new EventsPage());
                Application.Current.MainPage = App.Navigator;
            }
        }

        private async void Register()
        {
            // The RegisterViewModel is stored before the push, so it is in place when the page
            // opens.
            MainViewModel.GetInstance().Register = new RegisterViewModel();
            await App.Navigator.PushAsync(new RegisterPage());
        }
    }
}
