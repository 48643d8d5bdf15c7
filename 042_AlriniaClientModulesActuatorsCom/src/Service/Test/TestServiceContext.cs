/*
 * Extends ProgressServiceContext with an integer Value. All other constructor arguments are passed
 * unchanged to the base; TestService emits one of these for each progress step.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Test
{
    public class TestServiceContext : ProgressServiceContext
    {
        public int Value { get; }

        public TestServiceContext(double progress, int value, bool hasError, CommunicationError errorId, byte result, bool isCancelled, bool isCompleted) : base(progress, hasError, errorId, result, isCancelled, isCompleted)
        {
            Value = value;
        }
    }
}
