// Stand-in for the OpenNETCF.Desktop.Communication device library: ActiveSync's connection events.
// It watches the device folder about once a second and raises Active when the device is found and
// Disconnect when it goes, on its own timer thread, not the UI thread.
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
        private readonly List<Action> activeHandlers = new List<Action>();
        private readonly List<Action> disconnectHandlers = new List<Action>();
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

        private void Add(List<Action> handlers, Action handler)
        {
            lock (handlers)
            {
                handlers.Add(handler);
            }
            lock (this)
            {
                if (timer == null)
                {
                    timer = new Timer(Watch, null, 1000, 1000);
                }
            }
        }

        private static void Remove(List<Action> handlers, Action handler)
        {
            lock (handlers)
            {
                handlers.Remove(handler);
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

        private static void Raise(List<Action> handlers)
        {
            Action[] copy;
            lock (handlers)
            {
                copy = handlers.ToArray();
            }
            foreach (Action handler in copy)
            {
                handler();
            }
        }
    }
}
