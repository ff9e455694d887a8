/*
 * Xamarin.Forms content page whose layout comes from XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MyVote.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventFinishedPage : ContentPage
    {
        public EventFinishedPage()
        {
            // Builds the XAML-declared content; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
