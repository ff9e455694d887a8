using System.Collections.Generic;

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

        public EventsViewModel()
        {
            LoadEvents();
        }

        private async void LoadEvents()
        {
            Events = await Load<List<EventItemViewModel>>("/Events");
        }
    }
}
