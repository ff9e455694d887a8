/*
 * Creating the locator creates a MainViewModel, which then becomes the instance that GetInstance
 * returns.
 */
using MyVote.App.ViewModels;

namespace MyVote.App.Infrastructure
{
    public class InstanceLocator
    {
        public MainViewModel Main { get; set; }

        public InstanceLocator()
        {
            Main = new MainViewModel();
        }
    }
}
