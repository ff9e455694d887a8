/*
 * An event in the list that, when selected, asks the shared EventsViewModel to open it.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.Common.Models;
using System.Windows.Input;

namespace MyVote.App.ViewModels
{
    public class EventItemViewModel : EventVote
    {
        public ICommand SelectEventCommand => new RelayCommand(() => MainViewModel.GetInstance().Events.Open(this));
    }
}
