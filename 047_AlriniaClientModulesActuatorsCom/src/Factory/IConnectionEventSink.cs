namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory
{
    /// <summary>
    /// Receives the steps of building an actuator.
    /// </summary>
    public interface IConnectionEventSink
    {
        void ReportState(ConnectionStateEvent state);
    }
}
