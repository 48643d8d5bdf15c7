/*
 * Fixed integer target ids for the Imc01 and Imc11 boards.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    internal static class ImcTargetIds
    {
        internal const int Imc01 = 369164085;
        internal const int Imc11 = 655966023;
    }
}
