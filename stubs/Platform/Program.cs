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
            Print(Phone.Load(new App.App()).MainPage);
        }

        private static void Print(Element element)
        {
            var text = element switch
            {
                Page page => page.Title,
                Label label => label.Text,
                Entry entry => $"[{entry.Placeholder}]",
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
