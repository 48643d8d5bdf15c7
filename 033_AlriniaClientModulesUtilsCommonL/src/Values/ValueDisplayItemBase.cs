/*
 * Base for selectable display entries. It holds an untyped value and tag and raises
 * PropertyChanged for IsSelected and IsEnabled, so bound views follow those two flags.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

using System.ComponentModel;
using System.Runtime.CompilerServices;

public abstract class ValueDisplayItemBase : INotifyPropertyChanged
{
    #region Events

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters call this without
    /// arguments.
    /// </summary>
    protected virtual void OnPropertyChanged ([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
    }

    #endregion

    #region Properties

    // ReSharper disable once InconsistentNaming
    public object ValueObject { get; set; }

    public object TagObject { get; set; }

    // ReSharper disable once UnusedMember.Global
    private bool _isSelected;

    public bool IsSelected
    {
        get { return this._isSelected; }
        set
        {
            // Setting the current value again raises no event; only a real change notifies
            // listeners.
            if (value == this._isSelected)
            {
                return;
            }

            this._isSelected = value;
            OnPropertyChanged ();
        }
    }

    // ReSharper disable once InconsistentNaming
    private bool _isEnabled;

    public bool IsEnabled
    {
        get { return this._isEnabled; }
        set
        {
            if (value == this._isEnabled)
            {
                return;
            }

            this._isEnabled = value;
            OnPropertyChanged ();
        }
    }

    #endregion
}
