/*
 * Read-only result that pairs a file value with the ValueSetState reached when setting it; the
 * constructor stores both arguments without null checks.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results
{
    public class ValueSetResult
    {
        public FileDataObjectValueRenlanix FileDataObjectValueRenlanix { get; }
        public ValueSetState ValueSetState { get; }

        public ValueSetResult(FileDataObjectValueRenlanix fileDataObjectValueRenlanix, ValueSetState valueSetState)
        {
            FileDataObjectValueRenlanix = fileDataObjectValueRenlanix;
            ValueSetState = valueSetState;
        }
    }
}
