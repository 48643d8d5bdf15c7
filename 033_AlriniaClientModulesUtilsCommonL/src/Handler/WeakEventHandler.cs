/*
 * Calls a subscriber's method without keeping the subscriber alive. It stores the callback's
 * method and a weak reference to its target, and on each raise it rebuilds a delegate only while
 * that target still exists.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Handler
{
    /// <summary>
    /// Implementation of a weak event handler
    /// </summary>
    /// <typeparam name="TEventArgs">The type of the event argument.</typeparam>
    [DebuggerNonUserCode]
    public sealed class WeakEventHandler<TEventArgs> where TEventArgs : EventArgs
    {
        private readonly WeakReference _targetReference;
        private readonly MethodInfo _method;

        public WeakEventHandler(EventHandler<TEventArgs> callback)
        {
            _method = callback.Method;
            _targetReference = new WeakReference(callback.Target, true);
        }

        [DebuggerNonUserCode]
        public void Handler(object sender, TEventArgs e)
        {
            var target = _targetReference.Target;

            // Null means the target was collected, or the callback was static and had no target;
            // either way the raise is dropped, and this wrapper stays subscribed.
            if (target != null)
            {
                var callback = (Action<object, TEventArgs>)Delegate.CreateDelegate(typeof(Action<object, TEventArgs>), target, _method, true);
                callback?.Invoke(sender, e);
            }
        }
    }
}
