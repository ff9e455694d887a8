/*
 * Base class for the view models. It tracks a busy flag that drives IsEnabled and IsRefreshing. It
 * also wraps API calls so that each one reads the server address from the app resources, adds the
 * stored bearer token and shows an error alert when the call fails.
 */
using GalaSoft.MvvmLight;
using MyVote.App.Helpers;
using MyVote.Common.Models;
using MyVote.Common.Services;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class BaseViewModel : ViewModelBase
    {
        private ApiService apiService = new ApiService();
        private bool isRunning;

        public bool IsRunning
        {
            get => isRunning;
            set
            {
                // Set raises a change only for IsRunning; the two derived properties are raised by
                // hand on every assignment.
                Set(ref isRunning, value);
                RaisePropertyChanged(nameof(IsEnabled));
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        public bool IsEnabled => !IsRunning;

        public bool IsRefreshing => IsRunning;

        protected string Url => Application.Current.Resources["UrlAPI"].ToString();

        /// <summary>
        /// Null until login stores a token, so calls made earlier go out without an Authorization
        /// header.
        /// </summary>
        protected string Token => MainViewModel.GetInstance().Token?.Token;

        protected async Task<Response> Send<T>(string controller, object request = null)
        {
            IsRunning = true;
            var response = await apiService.Send<T>(Url, "/api", controller, request, "bearer", Token);
            IsRunning = false;
            // The alert is awaited before returning, so the caller's next step runs only after the
            // user dismisses it.
            if (!response.IsSuccess)
            {
                await Alert(response.Message);
            }

            return response;
        }

        protected Task Alert(string message, string title = Languages.Error)
        {
            // Shows on whatever page is MainPage at that moment.
            return Application.Current.MainPage.DisplayAlert(title, message, Languages.Accept);
        }
    }
}
