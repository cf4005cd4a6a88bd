using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Vector.ITE.Utilities
{
    /// <summary>
    /// Runs queued actions on the UI thread when its message loop next becomes idle
    /// (Application.Idle). Actions may be queued from any thread.
    /// The UI thread is the first thread that calls in while it has a Windows Forms
    /// synchronization context (any thread that has created a control). When the first call comes
    /// from another thread, the thread of an open form is taken instead; until a UI thread is known
    /// the actions wait in the queue.
    /// </summary>
    public class IdleEventHandler
    {
        #region // nested types

        private class QueuedAction
        {
            public Action Action;
            public object Key;
        }

        #endregion // nested types

        #region // fields

        private static readonly IdleEventHandler sInstance = new IdleEventHandler();

        private readonly object mLock = new object();
        private readonly List<QueuedAction> mQueue = new List<QueuedAction>();
        private SynchronizationContext mUiContext;
        private bool mUiThreadRequested;

        #endregion // fields

        #region // constructor

        private IdleEventHandler()
        {
        }

        #endregion // constructor

        #region // properties

        /// <summary>
        /// Gets the one instance.
        /// </summary>
        public static IdleEventHandler Instance
        {
            get
            {
                return sInstance;
            }
        }

        #endregion // properties

        #region // public methods

        /// <summary>
        /// Queues the action to run on the UI thread at its next idle; returns at once.
        /// </summary>
        /// <param name="action">The action to run.</param>
        public void DoOnNextIdle(Action action)
        {
            Enqueue(action, null);
        }

        /// <summary>
        /// Queues the action to run on the UI thread at its next idle, at most one per key: while an
        /// action with an equal key is still waiting, the new action replaces it (in its place in
        /// the queue), so only the latest one runs, once.
        /// </summary>
        /// <param name="action">The action to run.</param>
        /// <param name="key">The key; compared with Equals.</param>
        public void DoOnNextIdleDistinct(Action action, object key)
        {
            Enqueue(action, key);
        }

        #endregion // public methods

        #region // private methods

        private void Enqueue(Action action, object key)
        {
            SynchronizationContext uiContext;
            lock (mLock)
            {
                QueuedAction pending = key == null ? null : mQueue.Find(q => key.Equals(q.Key));
                if (pending != null)
                {
                    pending.Action = action;
                }
                else
                {
                    mQueue.Add(new QueuedAction { Action = action, Key = key });
                }
                uiContext = mUiContext;
            }

            if (uiContext != null)
            {
                // A posted message wakes the loop, so Idle fires even when nothing else arrives.
                uiContext.Post(state => { }, null);
            }
            else
            {
                FindUiThread();
            }
        }

        /// <summary>
        /// Takes the current thread as the UI thread when it has a Windows Forms context; otherwise
        /// asks the thread of an open form to become the UI thread.
        /// </summary>
        private void FindUiThread()
        {
            if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                AttachToCurrentThread();
                return;
            }

            lock (mLock)
            {
                if (mUiThreadRequested)
                {
                    return;
                }
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsHandleCreated)
                    {
                        mUiThreadRequested = true;
                        form.BeginInvoke(new Action(AttachToCurrentThread));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread: remembers its context, listens to its Idle event and wakes it.
        /// </summary>
        private void AttachToCurrentThread()
        {
            lock (mLock)
            {
                if (mUiContext != null)
                {
                    return;
                }
                mUiContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext
                             ?? new WindowsFormsSynchronizationContext();
            }
            Application.Idle += OnApplicationIdle;
            mUiContext.Post(state => { }, null);
        }

        private void OnApplicationIdle(object sender, EventArgs e)
        {
            List<QueuedAction> due;
            lock (mLock)
            {
                if (mQueue.Count == 0)
                {
                    return;
                }
                due = new List<QueuedAction>(mQueue);
                mQueue.Clear();
            }

            // Actions queued while these run wait for the next idle.
            foreach (QueuedAction queued in due)
            {
                queued.Action();
            }
        }

        #endregion // private methods
    }
}
