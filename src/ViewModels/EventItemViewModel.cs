using GalaSoft.MvvmLight.Command;
using MyVote.App.Helpers;
using MyVote.App.Views;
using MyVote.Common.Models;
using MyVote.Common.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class EventItemViewModel : EventVote
    {
        public ICommand SelectEventCommand => new RelayCommand(SelectEvent);

        private async void SelectEvent()
        {
            var main = MainViewModel.GetInstance();
            if (EndDate < DateTime.Now)
            {
                main.EventFinished = new EventFinishedViewModel(this);
                await App.Navigator.PushAsync(new EventFinishedPage());
                return;
            }

            var url = Application.Current.Resources["UrlAPI"].ToString();
            var response = await new ApiService().Get<Candidate>(url, "/api", $"/EventVote/{Id}", "bearer", main.Token.Token);
            if (!response.IsSuccess)
            {
                await Application.Current.MainPage.DisplayAlert(Languages.Error, response.Message, Languages.Accept);
                return;
            }

            if (response.Result is Candidate candidate)
            {
                main.AlreadyVote = new AlreadyVoteViewModel(candidate);
                await App.Navigator.PushAsync(new AlreadyVotePage());
                return;
            }

            main.Candidates = new CandidatesViewModel(this);
            await App.Navigator.PushAsync(new CandidatesPage());
        }
    }
}
