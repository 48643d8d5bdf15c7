using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    /// <summary>
    /// Marks the method that raises INotifyPropertyChanged.PropertyChanged (code-analysis hint only).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }
    }
}
