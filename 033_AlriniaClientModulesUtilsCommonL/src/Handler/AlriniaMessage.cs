/*
 * Abstract base that gives every derived message a settable Name.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Handler
{
    public abstract class AlriniaMessage
    {
        public string Name { get; set; }
    }
}
