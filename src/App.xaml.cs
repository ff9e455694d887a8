/*
 * Starts the app on a login page inside a navigation stack that view models reach through the
 * static Navigator.
 */
using MyVote.App.Views;
using Xamarin.Forms;

namespace MyVote.App
{
    public partial class App : Application
    {
        public static NavigationPage Navigator { get; set; }

        public App()
        {
            InitializeComponent();
            Navigator = new NavigationPage(new LoginPage());
            MainPage = Navigator;
        }
    }
}
