// The example host: loads the app as the phone does and prints the screen it shows.
using System;
using Xamarin.Forms;

namespace MyVote.Platform
{
    public static class Program
    {
        public static void Main()
        {
            Phone.Init();
            var app = new App.App();
            Phone.Load(app);
            Print(app.MainPage);
        }

        private static void Print(Element element)
        {
            Console.WriteLine(element switch
            {
                Page page => page.Title,
                Label label => label.Text,
                Button button => $"<{button.Text}>",
                InputView input => $"[{input.Placeholder}]",
                _ => null
            });
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Print(child);
            }
        }
    }
}
