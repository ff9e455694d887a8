// Stand-in for the phone's main thread: the thread that loaded the app runs what is posted to it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace MyVote.Platform
{
    public class MainThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public bool RunUntil(Func<bool> done)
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
