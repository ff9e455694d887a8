// The example host: does what the phone does with the app, and prints the screen it shows.
using System;
using Xamarin.Forms;

namespace MyVote.Platform
{
    public static class Program
    {
        public static void Main()
        {
            Phone.Init();
            var app = Phone.Load(new App.App());
            var page = ((NavigationPage)app.MainPage).CurrentPage;
            Console.WriteLine($"== {page.Title} ==");
            Print(page);
        }

        private static void Print(Element element)
        {
            var text = element switch
            {
                Label label => label.Text,
                Entry entry => $"[{entry.Text ?? entry.Placeholder}]",
                Button button => $"<{button.Text}>",
                _ => null
            };
            if (text != null)
            {
                Console.WriteLine(text);
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Print(child);
            }
        }
    }
}
