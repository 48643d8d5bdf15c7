using System;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// Old and new value of an editor, as raw strings.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(string oldValue, string newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string OldValue { get; }

        public string NewValue { get; }
    }
}
