/*
 * Code-behind for the page listing an open event's candidates; it only loads its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MyVote.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CandidatesPage : ContentPage
    {
        public CandidatesPage()
        {
            InitializeComponent();
        }
    }
}
