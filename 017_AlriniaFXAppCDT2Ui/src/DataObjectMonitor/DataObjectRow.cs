/*
 * Holds one row of the data object monitor as a bindable view model. It wraps a DataObjectRenlanix
 * and adds flags for adding, subscription, busy state, access rights, value updates and
 * simulation. Each flag raises a change notification for the view. UpdateUserLevel derives the
 * read and write flags from the object's required levels, so DataObject must be set before that
 * method or Unit is used.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DataObjectMonitor;

public class DataObjectRow : ViewModelBase
{
    private bool _isAdded;
    private bool _isSubscribed;
    private bool _isBusy;
    private bool _canRead;
    private bool _canWrite;
    private bool _canSimulate;
    private bool _valueUpdated;
    private bool _isInSimulationState;

    public DataObjectRenlanix DataObject { get; set; }

    /// <summary>
    /// Null when the value is not a scaled value, so unscaled objects show no unit.
    /// </summary>
    public string Unit => (DataObject.ValueAbstract as DataObjectValueScaled)?.UnitString;

    public bool IsAdded
    {
        get => _isAdded;
        set
        {
            // Notifies only on a real change, which has the same effect as the Set used by the
            // other properties.
            if (value == _isAdded)
            {
                return;
            }

            _isAdded = value;
            RaisePropertyChanged(nameof(IsAdded));
        }
    }

    public bool IsSubscribed
    {
        get => _isSubscribed;
        set => Set(ref _isSubscribed, value);
    }

    public bool IsParameterSubscriptionSupported { get; set; }

    public bool IsBusy
    {
        get => _isBusy;
        set => Set(ref _isBusy, value);
    }

    public bool CanRead
    {
        get => _canRead;
        set => Set(ref _canRead, value);
    }

    public bool CanWrite
    {
        get => _canWrite;
        set => Set(ref _canWrite, value);
    }
    public bool CanSimulate
    {
        get => _canSimulate;
        set => Set(ref _canSimulate, value);
    }

    public bool ValueUpdated
    {
        get => _valueUpdated;
        set
        {
            if (value == _valueUpdated)
            {
                return;
            }

            // The field is written before the notification is raised, so handlers read the new
            // value.
            _valueUpdated = value;
            RaisePropertyChanged(nameof(ValueUpdated));
        }
    }

    public bool IsInSimulationState
    {
        get => _isInSimulationState;
        set => Set(ref _isInSimulationState, value);
    }

    public void UpdateUserLevel(byte userLevel, bool canSimulate)
    {
        // Access is granted at or above the required level. With userLevel 2, ReadLevel 1 and
        // WriteLevel 3, the row can read but not write.
        CanRead = userLevel >= DataObject.ReadLevel;
        CanWrite = userLevel >= DataObject.WriteLevel;
        CanSimulate = canSimulate;
    }
}
