using GalaSoft.MvvmLight;
using MyVote.App.Helpers;
using MyVote.Common.Services;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class BaseViewModel : ViewModelBase
    {
        protected ApiService apiService = new ApiService();
        private bool isRunning;
        private bool isEnabled = true;
        private bool isRefreshing;

        public bool IsRunning
        {
            get => isRunning;
            set => Set(ref isRunning, value);
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set => Set(ref isEnabled, value);
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set => Set(ref isRefreshing, value);
        }

        protected string Url => Application.Current.Resources["UrlAPI"].ToString();

        protected string Token => MainViewModel.GetInstance().Token?.Token;

        protected async Task<T> Load<T>(string controller)
        {
            IsRefreshing = true;
            var response = await apiService.Send<T>(Url, "/api", controller, null, "bearer", Token);
            IsRefreshing = false;
            if (!response.IsSuccess)
            {
                await Alert(response.Message);
            }

            return (T)response.Result;
        }

        protected async Task<bool> Send(string controller, object request)
        {
            IsRunning = true;
            IsEnabled = false;
            var response = await apiService.Send<object>(Url, "/api", controller, request, "bearer", Token);
            IsRunning = false;
            IsEnabled = true;
            if (!response.IsSuccess)
            {
                await Alert(response.Message);
            }

            return response.IsSuccess;
        }

        protected Task Alert(string message, string title = Languages.Error)
        {
            return Application.Current.MainPage.DisplayAlert(title, message, Languages.Accept);
        }
    }
}
