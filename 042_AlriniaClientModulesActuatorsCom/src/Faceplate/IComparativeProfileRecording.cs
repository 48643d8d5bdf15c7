using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    /// <summary>
    /// A faceplate whose device can record a comparative (torque) profile.
    /// </summary>
    public interface IComparativeProfileRecording
    {
        /// <summary>
        /// Null while not known.
        /// </summary>
        IObservable<bool?> IsComparativeProfileRecordingActive { get; }
    }
}
