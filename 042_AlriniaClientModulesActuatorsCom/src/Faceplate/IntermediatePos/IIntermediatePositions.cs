using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos
{
    /// <summary>
    /// The intermediate positions of an actuator; Init starts and Uninit stops their monitoring.
    /// </summary>
    public interface IIntermediatePositions
    {
        List<IntermediatePosition> Positions { get; }

        Task Init();

        Task Uninit();
    }
}
