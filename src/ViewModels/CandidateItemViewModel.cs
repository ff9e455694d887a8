/*
 * Turns each candidate shown in a list into a votable item. Its command asks the user to confirm,
 * then sends a vote request with the signed-in user's name and bearer token to the API address
 * held in the application resources under "UrlAPI". On success it confirms and navigates back to
 * the root page. It relies on MainViewModel's shared instance already holding a user and token.
 */
using GalaSoft.MvvmLight.Command;
using MyVote.App.Helpers;
using MyVote.Common.Models;
using MyVote.Common.Services;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyVote.App.ViewModels
{
    public class CandidateItemViewModel : Candidate
    {
        #region Attributes

        private ApiService apiService;

        #endregion

        #region Commands

        public ICommand SelectCandidateCommand
        {
            get
            {
                // Each read of this property builds a new RelayCommand bound to SelectCandidate.
                return new RelayCommand(SelectCandidate);
            }
        }

        #endregion

        #region Constructor

        public CandidateItemViewModel()
        {
            apiService = new ApiService();
        }

        #endregion

        #region Methods

        private async void SelectCandidate()
        {
            var answer = await Application.Current.MainPage.DisplayAlert(
                Languages.Confirmation,
                $"{Languages.VoteQuestion} {this.Name}?",
                Languages.Yes,
                Languages.No);

            // Declining the confirmation ends here, so no vote request is sent.
            if(!answer)
            {
                return;
            }

            var voteRequest = new VoteRequest
            {
                CandidateId = this.Id,
                UserEmail = MainViewModel.GetInstance().User.UserName
            };

            var url = Application.Current.Resources["UrlAPI"].ToString();
            var response = await this.apiService.Vote(
                url,
                "/api",
                "/EventVote/Vote",
                voteRequest,
                "bearer",
                MainViewModel.GetInstance().Token.Token);

            // On failure the alert shows the API's message and the page stays open without
            // navigating.
            if(!response.IsSuccess)
            {
                await Application.Current.MainPage.DisplayAlert(
                    Languages.Error,
                    response.Message,
                    Languages.Accept);

                return;
            }

            await Application.Current.MainPage.DisplayAlert(
                Languages.Confirmation,
                Languages.VoteRegistered,
                Languages.Accept);

            await App.Navigator.PopToRootAsync();
        }

        #endregion
    }
}
