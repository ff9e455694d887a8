// Stand-in for the phone: the thread that loads the app runs its posted work in RunUntil; alerts and prompts
// wait in Shown until answered (SetResult).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MyVote.Platform
{
    public class Phone : SynchronizationContext
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public static Queue<object> Shown { get; } = new Queue<object>();

        /// <summary>
        /// Posted work waits in the queue until RunUntil runs it on the caller's thread, unlike the
        /// base SynchronizationContext, which queues it to the thread pool.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, PlatformServices>();
            MessagingCenter.Subscribe<Page, AlertArguments>(Shown, Page.AlertSignalName, (page, alert) => Shown.Enqueue(alert));
            MessagingCenter.Subscribe<Page, PromptArguments>(Shown, Page.PromptSignalName, (page, prompt) => Shown.Enqueue(prompt));
        }

        public static void Load(Application app)
        {
            SetSynchronizationContext(new Phone());
            app.MainPage.IsPlatformEnabled = true;
            app.PropertyChanged += (sender, e) => app.MainPage.IsPlatformEnabled = true;
        }

        public static bool RunUntil(Func<bool> done)
        {
            while (!done())
            {
                if (!queue.TryTake(out var action, 10000))
                {
                    return false;
                }

                action();
            }

            return true;
        }
    }
}
