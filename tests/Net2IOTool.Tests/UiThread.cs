using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Net2IOTool.Tests
{
    /// <summary>
    /// The one thread that runs the tests' windows. Mono brings BackgroundWorker results back to
    /// the thread that first used Windows Forms, so every window of the tests lives on that thread.
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo failure = null;
            var finished = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
                finished.Set();
            });
            Assert.True(finished.Wait(60000), "the windows did not close");
            failure?.Throw();
        }
    }
}
