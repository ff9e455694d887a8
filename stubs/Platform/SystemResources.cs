// Stand-in for the phone platform's system styles: none.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MyVote.Platform
{
    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
