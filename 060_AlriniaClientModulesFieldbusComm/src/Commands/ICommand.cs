/*
 * Contract for every HART command: its id and description, its input and output value lists, two
 * empty-input flags, and an asynchronous execute that yields a Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public interface ICommand
    {
        List<CommandValue> CommandValuesIn { get; }
        List<CommandValue> CommandValuesOut { get; }

        Task<Result> ExecuteAsync(object commandParameter = null);

        byte CommandId { get; }
        string Description { get; }
        bool IgnoreEmptyInputs { get; set; }
        bool IfEmptyInputsDoNothing { get; set; }
    }
}
