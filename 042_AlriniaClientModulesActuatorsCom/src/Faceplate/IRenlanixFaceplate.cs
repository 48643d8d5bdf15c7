using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    /// <summary>
    /// Faceplate of a Renlanix actuator: the common faceplate plus remote control support,
    /// intermediate positions and the length of the unlock code.
    /// </summary>
    public interface IRenlanixFaceplate : IActuatorFaceplate
    {
        RemoteControlState State { get; }

        IIntermediatePositions IntermediatePositions { get; }

        byte UnlockFunctionCodeLength { get; }
    }
}
