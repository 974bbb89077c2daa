// Stand-in for the OpenNETCF.Desktop.Communication device library: ActiveSync's connection events.
// It watches the device folder about once a second and raises Active when the device is found and
// Disconnect when it goes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OpenNETCF.Desktop.Communication
{
    /// <summary>
    /// Stand-in for the ActiveSync connection notifications.
    /// </summary>
    public class ActiveSync
    {
        private readonly string root;
        private readonly List<KeyValuePair<Action, SynchronizationContext>> activeHandlers = new List<KeyValuePair<Action, SynchronizationContext>>();
        private readonly List<KeyValuePair<Action, SynchronizationContext>> disconnectHandlers = new List<KeyValuePair<Action, SynchronizationContext>>();
        private Timer timer;
        private bool present;

        internal ActiveSync(string root)
        {
            this.root = root;
        }

        /// <summary>Raised when the device is connected.</summary>
        public event Action Active
        {
            add { Add(activeHandlers, value); }
            remove { Remove(activeHandlers, value); }
        }

        /// <summary>Raised when the device is disconnected.</summary>
        public event Action Disconnect
        {
            add { Add(disconnectHandlers, value); }
            remove { Remove(disconnectHandlers, value); }
        }

        private void Add(List<KeyValuePair<Action, SynchronizationContext>> handlers, Action handler)
        {
            lock (handlers)
            {
                handlers.Add(new KeyValuePair<Action, SynchronizationContext>(handler, SynchronizationContext.Current));
            }
            lock (this)
            {
                if (timer == null)
                {
                    timer = new Timer(Watch, null, 0, 1000);
                }
            }
        }

        private static void Remove(List<KeyValuePair<Action, SynchronizationContext>> handlers, Action handler)
        {
            lock (handlers)
            {
                handlers.RemoveAll(pair => pair.Key == handler);
            }
        }

        private void Watch(object state)
        {
            lock (this)
            {
                bool now = Directory.Exists(root);
                if (now == present)
                {
                    return;
                }
                present = now;
                Raise(now ? activeHandlers : disconnectHandlers);
            }
        }

        private static void Raise(List<KeyValuePair<Action, SynchronizationContext>> handlers)
        {
            KeyValuePair<Action, SynchronizationContext>[] copy;
            lock (handlers)
            {
                copy = handlers.ToArray();
            }
            foreach (KeyValuePair<Action, SynchronizationContext> pair in copy)
            {
                Action handler = pair.Key;
                if (pair.Value != null)
                {
                    pair.Value.Post(delegate { handler(); }, null);
                }
                else
                {
                    handler();
                }
            }
        }
    }
}
