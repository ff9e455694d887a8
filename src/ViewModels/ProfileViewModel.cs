/*
 * Edits a copy of the signed-in user and saves it to the API. It also changes the password through
 * two prompts. Country, city, gender and stratum pickers come from the shared form base, and Fill
 * copies the choices into the copy before sending.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.App.Helpers;
using MyVote.Common.Models;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class ProfileViewModel : UserFormViewModel
    {
        /// <summary>
        /// A JSON round trip makes a separate copy, so edits reach MainViewModel.User only after a
        /// successful save.
        /// </summary>
        public User User { get; } = JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject(MainViewModel.GetInstance().User));

        public ICommand SaveCommand => new RelayCommand(Save);

        public ICommand ModifyPasswordCommand => new RelayCommand(ModifyPassword);

        public ProfileViewModel()
        {
            // Gender and stratum are picked from the fixed lists by id; an id missing from them
            // leaves the selection null.
            Gender = Genders.FirstOrDefault(g => g.Id == User.GenderId);
            Stratum = Stratums.FirstOrDefault(s => s.Id == User.StratumId);
            // Loads the countries asynchronously, then selects the country and city that hold the
            // user's CityId.
            LoadCountries(User.CityId);
        }

        private async void Save()
        {
            // Checked on the phone: an empty first or last name sends nothing.
            if (string.IsNullOrEmpty(User.FirstName) || string.IsNullOrEmpty(User.LastName))
            {
                await Alert(Languages.NameError);
                return;
            }

            Fill(User);
            if ((await Send<object>("/Account/Update", User)).IsSuccess)
            {
                // Replaces the session user only after the server accepts the update.
                MainViewModel.GetInstance().User = User;
                await Alert(Languages.ProfileSaved, Languages.Confirmation);
            }
        }

        private async void ModifyPassword()
        {
            var page = Application.Current.MainPage;
            var current = await page.DisplayPromptAsync(Languages.ModifyPassword, Languages.CurrentPassword);
            // Cancelling or leaving the first prompt empty skips the second prompt; an empty new
            // password also sends nothing.
            var password = string.IsNullOrEmpty(current) ? null : await page.DisplayPromptAsync(Languages.ModifyPassword, Languages.NewPassword);
            if (!string.IsNullOrEmpty(password) && (await Send<object>("/Account/ChangePassword", new ChangePasswordRequest { OldPassword = current, NewPassword = password })).IsSuccess)
            {
                await Alert(Languages.PasswordModified, Languages.Confirmation);
            }
        }
    }
}
