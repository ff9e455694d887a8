using MyVote.Common.Models;
using System.Collections.Generic;

namespace MyVote.App.ViewModels
{
    public class EventsViewModel : BaseViewModel
    {
        private List<EventVote> events;

        public List<EventVote> Events
        {
            get => events;
            set => Set(ref events, value);
        }

        public EventsViewModel()
        {
            LoadEvents();
        }

        private async void LoadEvents()
        {
            Events = await Load<List<EventVote>>("/Events");
        }
    }
}
