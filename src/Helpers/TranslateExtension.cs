/*
 * Lets XAML give a Languages field name as Text and receive that constant's value by reflection;
 * an unknown name shows the name itself.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MyVote.App.Helpers
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return typeof(Languages).GetField(Text)?.GetValue(null) ?? Text;
        }
    }
}
