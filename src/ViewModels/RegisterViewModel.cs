/*
 * Collects the registration form and checks it. It then sends the form as a new user, with
 * country, city, gender and stratum choices from the shared form base. Once the server accepts it,
 * it returns to the previous page.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.App.Helpers;
using MyVote.Common.Models;
using System;
using System.Windows.Input;

namespace MyVote.App.ViewModels
{
    public class RegisterViewModel : UserFormViewModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Occupation { get; set; }

        public DateTime Birthdate { get; set; } = DateTime.Today;

        public string Phone { get; set; }

        public string Password { get; set; }

        public string Confirm { get; set; }

        public ICommand RegisterCommand => new RelayCommand(Register);

        public RegisterViewModel()
        {
            // Uses 0 as the city to preselect, which selects nothing unless the server lists a
            // city with id 0.
            LoadCountries(0);
        }

        private async void Register()
        {
            // Empty email or password is checked before the mismatch: e.g. email set, password
            // "secret" and confirm "other" gives ConfirmError. Names are not checked here.
            var error = string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Password) ? Languages.LoginError : Password != Confirm ? Languages.ConfirmError : null;
            if (error != null)
            {
                await Alert(error);
                return;
            }

            var request = new NewUserRequest
            {
                UserName = Email,
                FirstName = FirstName,
                LastName = LastName,
                Occupation = Occupation,
                Birthdate = Birthdate,
                PhoneNumber = Phone,
                Password = Password
            };
            // City, gender and stratum ids come from the selections, with 0 for any left empty.
            Fill(request);
            if ((await Send<object>("/Account", request)).IsSuccess)
            {
                // The confirmation is awaited first, so the page is popped only after the user
                // dismisses it.
                await Alert(Languages.UserRegistered, Languages.Confirmation);
                await App.Navigator.PopAsync();
            }
        }
    }
}
