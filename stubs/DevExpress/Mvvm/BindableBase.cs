// Stand-in for DevExpress.Mvvm: BindableBase (property store by name with change callbacks), Messenger, DelegateCommandFactory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            return _values.TryGetValue(GetPropertyName(expression), out var value) && value is T typed ? typed : default(T);
        }

        protected bool SetProperty<T>(Expression<Func<T>> expression, T value)
        {
            return SetProperty(expression, value, null);
        }

        /// <summary>Stores the value; when it changed raises PropertyChanged, then runs changedCallback. True when changed.</summary>
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action changedCallback)
        {
            var name = GetPropertyName(expression);
            var old = _values.TryGetValue(name, out var o) && o is T t ? t : default(T);
            if (EqualityComparer<T>.Default.Equals(old, value))
            {
                _values[name] = value;
                return false;
            }
            _values[name] = value;
            RaisePropertyChanged(name);
            changedCallback?.Invoke();
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Raises PropertyChanged for each given name; with no names, once with an empty name (all properties changed).</summary>
        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            if (propertyNames == null || propertyNames.Length == 0)
            {
                RaisePropertyChanged(string.Empty);
                return;
            }
            foreach (var propertyName in propertyNames)
                RaisePropertyChanged(propertyName);
        }

        private static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            var body = expression.Body;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            if (body is MemberExpression member)
                return member.Member.Name;
            throw new ArgumentException("The expression must name a property.", nameof(expression));
        }
    }

    /// <summary>Delivers sent messages to every recipient registered for the message type.</summary>
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        private readonly List<(WeakReference Recipient, Type Type, Delegate Action)> _registrations = new List<(WeakReference, Type, Delegate)>();

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            lock (_registrations)
                _registrations.Add((new WeakReference(recipient), typeof(TMessage), action));
        }

        public void Unregister(object recipient)
        {
            lock (_registrations)
                _registrations.RemoveAll(r => !r.Recipient.IsAlive || ReferenceEquals(r.Recipient.Target, recipient));
        }

        public void Send<TMessage>(TMessage message)
        {
            List<Delegate> targets;
            lock (_registrations)
            {
                _registrations.RemoveAll(r => !r.Recipient.IsAlive);
                targets = _registrations.Where(r => r.Type.IsAssignableFrom(typeof(TMessage))).Select(r => r.Action).ToList();
            }
            foreach (var action in targets)
                action.DynamicInvoke(message);
        }
    }
}

namespace DevExpress.Mvvm.Native
{
    public static class DelegateCommandFactory
    {
        public static ICommand Create<T>(Action<T> execute) => new ActionCommand<T>(execute);

        private sealed class ActionCommand<T> : ICommand
        {
            private readonly Action<T> _execute;
            public ActionCommand(Action<T> execute) { _execute = execute; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) => true;
            public void Execute(object parameter) => _execute(parameter is T t ? t : default(T));
        }
    }
}
