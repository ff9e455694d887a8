/*
 * Loads the event list on creation and decides which page opens for a chosen event. A finished
 * event shows its results. Otherwise the API is asked whether this user already voted, which leads
 * either to the vote page or to the chosen candidate. Each target view model is stored on
 * MainViewModel before its page is pushed.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.App.Views;
using MyVote.Common.Models;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace MyVote.App.ViewModels
{
    public class EventsViewModel : BaseViewModel
    {
        private List<EventItemViewModel> events;

        public List<EventItemViewModel> Events
        {
            get => events;
            set => Set(ref events, value);
        }

        public ICommand ModifyUserCommand => new RelayCommand(ModifyUser);

        public EventsViewModel()
        {
            LoadEvents();
        }

        public async void Open(EventVote eventVote)
        {
            var main = MainViewModel.GetInstance();
            // Compared with the phone's local clock, so an event whose EndDate has passed here
            // opens as finished without asking the server.
            if (eventVote.EndDate < DateTime.Now)
            {
                main.EventFinished = new EventFinishedViewModel(eventVote);
                await App.Navigator.PushAsync(new EventFinishedPage());
                return;
            }

            // A Candidate result means a vote exists, and a successful reply without one means no
            // vote yet; a failed reply has already shown its alert and opens nothing.
            var response = await Send<Candidate>($"/EventVote/{eventVote.Id}");
            if (response.Result is Candidate candidate)
            {
                main.AlreadyVote = new AlreadyVoteViewModel(candidate);
                await App.Navigator.PushAsync(new AlreadyVotePage());
            }
            else if (response.IsSuccess)
            {
                main.Candidates = new CandidatesViewModel(eventVote);
                await App.Navigator.PushAsync(new CandidatesPage());
            }
        }

        private async void ModifyUser()
        {
            MainViewModel.GetInstance().Profile = new ProfileViewModel();
            await App.Navigator.PushAsync(new ProfilePage());
        }

        private async void LoadEvents()
        {
            // Stays null on failure, after the error alert.
            Events = (List<EventItemViewModel>)(await Send<List<EventItemViewModel>>("/Events")).Result;
        }
    }
}
