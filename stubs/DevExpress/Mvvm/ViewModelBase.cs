// Stand-in for DevExpress.Mvvm: a view model base that stores property values by name and raises PropertyChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DevExpress.Mvvm
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Value stored under the calling property's name, default(T) while unset.</summary>
        protected T GetValue<T>([CallerMemberName] string propertyName = null)
        {
            return _values.TryGetValue(propertyName, out var value) && value is T typed ? typed : default(T);
        }

        /// <summary>Stores the value under the calling property's name; raises PropertyChanged and returns true when it changed.</summary>
        protected bool SetValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            if (_values.TryGetValue(propertyName, out var old) && EqualityComparer<T>.Default.Equals(old is T o ? o : default(T), value))
                return false;
            if (!_values.ContainsKey(propertyName) && EqualityComparer<T>.Default.Equals(default(T), value))
            {
                _values[propertyName] = value;
                return false;
            }
            _values[propertyName] = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>Value of the property the expression names (the expression is only read for its name).</summary>
        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            return GetValue<T>(GetPropertyName(expression));
        }

        /// <summary>Sets the property the expression names; true when the value changed.</summary>
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value)
        {
            return SetValue(value, GetPropertyName(expression));
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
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
}
