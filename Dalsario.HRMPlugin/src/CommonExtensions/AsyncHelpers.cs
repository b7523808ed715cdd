namespace Dalsario.HRMPlugin.CommonExtensions
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Runs an asynchronous method to its end on the calling thread (e.g. a setter bound to the
    /// UI that has to see the analysis' results when it returns). The continuations of the method
    /// are run by the calling thread meanwhile, so a method that continues on the captured
    /// context does not wait for the blocked thread.
    /// </summary>
    public static class AsyncHelpers
    {
        /// <summary>
        /// Runs the task returned by <paramref name="task"/> and waits for its end.
        /// </summary>
        /// <param name="task">The asynchronous method.</param>
        public static void RunSync(Func<Task> task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            var previousContext = SynchronizationContext.Current;
            var context = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                context.Post(
                    async state =>
                        {
                            try
                            {
                                await task();
                            }
                            catch (Exception exception)
                            {
                                context.Error = exception;
                                throw;
                            }
                            finally
                            {
                                context.EndMessageLoop();
                            }
                        },
                    null);
                context.BeginMessageLoop();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previousContext);
            }
        }

        /// <summary>
        /// A synchronization context whose posted work is run by the thread in <see cref="BeginMessageLoop"/>.
        /// </summary>
        private sealed class ExclusiveSynchronizationContext : SynchronizationContext
        {
            /// <summary>
            /// Signals posted work.
            /// </summary>
            private readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);

            /// <summary>
            /// The posted work.
            /// </summary>
            private readonly Queue<Tuple<SendOrPostCallback, object>> items = new Queue<Tuple<SendOrPostCallback, object>>();

            /// <summary>
            /// Whether the awaited method has ended.
            /// </summary>
            private bool done;

            /// <summary>
            /// Gets or sets the exception the awaited method ended with.
            /// </summary>
            public Exception Error { get; set; }

            /// <summary>
            /// Work cannot be sent synchronously to this context.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state)
            {
                throw new NotSupportedException("We cannot send to our same thread");
            }

            /// <summary>
            /// Queues work for the message loop.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                lock (this.items)
                {
                    this.items.Enqueue(Tuple.Create(d, state));
                }

                this.workItemsWaiting.Set();
            }

            /// <summary>
            /// Ends the message loop once the queued work is done.
            /// </summary>
            public void EndMessageLoop()
            {
                this.Post(state => this.done = true, null);
            }

            /// <summary>
            /// Runs the posted work until <see cref="EndMessageLoop"/>; rethrows the method's exception.
            /// </summary>
            public void BeginMessageLoop()
            {
                while (!this.done)
                {
                    Tuple<SendOrPostCallback, object> task = null;
                    lock (this.items)
                    {
                        if (this.items.Count > 0)
                        {
                            task = this.items.Dequeue();
                        }
                    }

                    if (task != null)
                    {
                        task.Item1(task.Item2);
                        if (this.Error != null)
                        {
                            throw new AggregateException("AsyncHelpers.RunSync method threw an exception.", this.Error);
                        }
                    }
                    else
                    {
                        this.workItemsWaiting.WaitOne();
                    }
                }
            }

            /// <summary>
            /// Work posted to a copy is run by the same loop.
            /// </summary>
            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
