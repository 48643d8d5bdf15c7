/*
 * Internal command parameter codes stored as short; the values below zero, ErrorApplication -5 up
 * to InitialValue -1, sit apart from Ok 0 and the positive steps 1 to 3.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    /// <summary>
    /// Command parameters for original Renlanix protocol
    /// </summary>
    enum RenlanixCommandParameterValue : short
    {
        ErrorApplication = -5,
        Ressource = -4,
        Timeout = -3,
        Level = -2,
        InitialValue = -1,
        Ok = 0,
        Execute = 1,
        AbortExecution = 2,
        ExecutionReady = 3
    }
}
