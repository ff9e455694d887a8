// Stand-in for the phone: enables the app's pages and keeps their alerts and prompts until answered (SetResult).
using System.Collections.Generic;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MyVote.Platform
{
    public static class Phone
    {
        public static Queue<object> Shown { get; } = new Queue<object>();

        public static MainThread MainThread { get; } = new MainThread();

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(Shown, Page.AlertSignalName, (page, alert) => Shown.Enqueue(alert));
            MessagingCenter.Subscribe<Page, PromptArguments>(Shown, Page.PromptSignalName, (page, prompt) => Shown.Enqueue(prompt));
        }

        public static T Load<T>(T app)
            where T : Application
        {
            SynchronizationContext.SetSynchronizationContext(MainThread);
            app.MainPage.IsPlatformEnabled = true;
            app.PropertyChanged += (sender, e) => app.MainPage.IsPlatformEnabled = true;
            return app;
        }
    }
}
