/*
 * Kinds of script failure stored in ScriptError; NoError is zero.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script
{
    public enum ScriptErrorId
    {
        NoError = 0,
        ScriptNotFound,
        InvalidSignature,
        CompilationError,
        RuntimeError,
        Unknown,
    }
}
