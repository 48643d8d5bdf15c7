/*
 * Groups a device's on/off flag, position and value settings under a display name so they are
 * reset, written, read and disposed as one unit.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;

public class ActivatableValuePair : IDisposable
{
    public DataObjectSettingEnum IsActive { get; }

    public DataObjectSettingScaled Position { get; }

    public DataObjectSettingScaled Value { get; }

    public string Name { get; }

    /// <summary>
    /// Indicates if any of the Values changed due to user interaction
    /// </summary>
    public bool AnyValueManuallyChanged => IsActive.IsChangedObs.GetSubject(nameof(AnyValueManuallyChanged)).Value || Position.IsChangedObs.GetSubject(nameof(AnyValueManuallyChanged)).Value || Value.IsChangedObs.GetSubject(nameof(AnyValueManuallyChanged)).Value;

    public ActivatableValuePair(DataObjectSettingEnum isActive, DataObjectSettingScaled position, DataObjectSettingScaled value, string name)
    {
        IsActive = isActive;
        Position = position;
        Value = value;
        Name = name;
    }

    public void ResetValues()
    {
        Position.ResetValue();
        IsActive.ResetValue();
        Value.ResetValue();
    }

    /// <summary>
    /// Each write is awaited before the next starts, so they run in the order position, flag,
    /// value; an exception from one stops the ones after it.
    /// </summary>
    public async Task WriteValues()
    {
        await Position.Write();
        await IsActive.Write();
        await Value.Write();
    }

    public async Task ReadValues()
    {
        // Reads use the same sequential order as writes, and an exception likewise skips the
        // remaining reads.
        await Position.Read();
        await IsActive.Read();
        await Value.Read();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // The null-conditional calls let disposal go on even when a setting passed to the
        // constructor was null.
        IsActive?.Dispose();
        Position?.Dispose();
        Value?.Dispose();
    }
}
