// Stand-in for Silverlight's System.Windows.Threading: the one UI thread, its timers, and the
// SynchronizationContext that brings asynchronous completions (WCF's among them) back to it.
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        [ThreadStatic] static Dispatcher current;
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<Work> queue = new List<Work>();
        readonly Thread thread;
        long sequence;

        sealed class Work
        {
            public TimeSpan Due;
            public long Sequence;
            public Action Action;
        }

        sealed class Context : SynchronizationContext
        {
            readonly Dispatcher dispatcher;
            public Context(Dispatcher dispatcher) { this.dispatcher = dispatcher; }
            public override void Post(SendOrPostCallback d, object state) { dispatcher.BeginInvoke(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state) { dispatcher.Invoke(() => { d(state); return 0; }); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        // Starts a new UI thread.
        public Dispatcher()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        internal static Dispatcher Current { get { return current; } }

        public bool CheckAccess() { return Thread.CurrentThread == thread; }

        public void BeginInvoke(Action action) { Schedule(TimeSpan.Zero, action); }

        // Runs the function on the UI thread and waits for its result.
        public T Invoke<T>(Func<T> function)
        {
            // Silverlight's Dispatcher has only BeginInvoke and CheckAccess. This extra
            // synchronous call runs the function inline when already on the UI thread; otherwise
            // it blocks until the function has run, and rethrows a failure inside a
            // TargetInvocationException.
            if (CheckAccess()) return function();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                BeginInvoke(() =>
                {
                    try { result = function(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        internal object Schedule(TimeSpan delay, Action action)
        {
            lock (queue)
            {
                var work = new Work { Due = clock.Elapsed + delay, Sequence = sequence++, Action = action };
                int i = queue.FindIndex(w => w.Due > work.Due);
                queue.Insert(i < 0 ? queue.Count : i, work);
                Monitor.PulseAll(queue);
                return work;
            }
        }

        internal void Cancel(object work)
        {
            lock (queue) queue.Remove((Work)work);
        }

        void Run()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new Context(this));
            while (true)
            {
                Work next;
                lock (queue)
                {
                    while (true)
                    {
                        var wait = queue.Count == 0 ? Timeout.InfiniteTimeSpan : queue[0].Due - clock.Elapsed;
                        if (queue.Count > 0 && wait <= TimeSpan.Zero) break;
                        Monitor.Wait(queue, wait);
                    }
                    next = queue[0];
                    queue.RemoveAt(0);
                }
                // A failing action is printed to standard error and the loop goes on, whereas
                // Silverlight raises Application.UnhandledException.
                try { next.Action(); }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }
    }

    public class DispatcherTimer
    {
        readonly Dispatcher dispatcher = Dispatcher.Current;
        object next;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            next = dispatcher.Schedule(Interval, OnTick);
        }

        public void Stop()
        {
            if (next != null) dispatcher.Cancel(next);
            next = null;
        }

        void OnTick()
        {
            next = dispatcher.Schedule(Interval, OnTick);
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
