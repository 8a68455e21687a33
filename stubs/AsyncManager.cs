// Stand-in for the host framework's O.Common.Thread, which is not to be had here: runs a presenter's
// work off the UI thread, one run per method, and calls the view on the UI thread that created it.
using System;
using System.Collections.Generic;
using System.Threading;

namespace O.Common.Thread
{
    /// <summary>
    /// One run of a method; NeedStop is set when a newer run of the same method replaces it.
    /// </summary>
    public class AsyncContext
    {
        public bool NeedStop { get; set; }
    }

    public class AsyncManager
    {
        private readonly Action<Exception> _failHandle;
        private readonly SynchronizationContext _uiContext;
        private readonly Dictionary<Delegate, AsyncContext> _running = new Dictionary<Delegate, AsyncContext>();

        /// <param name="failHandle">receives every exception that a run throws</param>
        public AsyncManager(Action<Exception> failHandle)
        {
            this._failHandle = failHandle;
            this._uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public void BeginInvoke(Action<AsyncContext> method)
        {
            this.Start(method, context => method(context));
        }

        public void BeginInvoke<T>(Action<AsyncContext, T> method, T arg)
        {
            this.Start(method, context => method(context, arg));
        }

        public void BeginInvoke<T1, T2>(Action<AsyncContext, T1, T2> method, T1 arg1, T2 arg2)
        {
            this.Start(method, context => method(context, arg1, arg2));
        }

        public bool IsRunning(Action<AsyncContext> method)
        {
            return this.Running(method) != null;
        }

        public bool IsRunning<T>(Action<AsyncContext, T> method)
        {
            return this.Running(method) != null;
        }

        public bool IsRunning<T1, T2>(Action<AsyncContext, T1, T2> method)
        {
            return this.Running(method) != null;
        }

        public void StopInvoke(Action<AsyncContext> method)
        {
            this.Stop(method);
        }

        public void StopInvoke<T>(Action<AsyncContext, T> method)
        {
            this.Stop(method);
        }

        public void StopInvoke<T1, T2>(Action<AsyncContext, T1, T2> method)
        {
            this.Stop(method);
        }

        /// <summary>
        /// Runs the view method on the UI thread and returns when it has run.
        /// </summary>
        public void CallView<T>(Action<T> viewMethod, T arg)
        {
            this._uiContext.Send(state => viewMethod(arg), null);
        }

        private AsyncContext Running(Delegate method)
        {
            lock (this._running)
            {
                AsyncContext context;
                return this._running.TryGetValue(method, out context) ? context : null;
            }
        }

        private void Stop(Delegate method)
        {
            AsyncContext context = this.Running(method);
            if (context != null)
            {
                context.NeedStop = true;
            }
        }

        private void Start(Delegate method, Action<AsyncContext> run)
        {
            AsyncContext context = new AsyncContext();
            lock (this._running)
            {
                this._running[method] = context;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    run(context);
                }
                catch (Exception ex)
                {
                    this._failHandle(ex);
                }
                finally
                {
                    lock (this._running)
                    {
                        AsyncContext current;
                        if (this._running.TryGetValue(method, out current) && current == context)
                        {
                            this._running.Remove(method);
                        }
                    }
                }
            });
        }
    }
}
