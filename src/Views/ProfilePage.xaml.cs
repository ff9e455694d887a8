/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using MyVote.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MyVote.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage
    {
        public ProfilePage()
        {
            // Creates the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
