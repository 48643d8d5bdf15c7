/*
 * Holds one lazily created, process-wide registry of HART command singletons. The registry lists
 * twenty commands in a fixed order, from Command000 to Command162; Command999 is not among them.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public sealed class Commands
    {
        /// <summary>
        /// volatile ensures that a thread which sees a non-null instance also sees the fully built
        /// list, not a partly constructed object.
        /// </summary>
        private static volatile Commands instance;
        private static object syncRoot = new object();

        public static Commands Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Two threads can both pass the outer null check. Once the first has
                        // created the instance, the second sees it inside the lock and does not
                        // build another.
                        if (instance == null) instance = new Commands();
                    }
                }

                return instance;
            }
        }


        /// <summary>
        /// Only the setter is private. The List itself can still be changed by any caller, and that
        /// change affects every user of the singleton.
        /// </summary>
        public List<ICommand> AllCommands { get; private set; }

        private Commands()
        {
            AllCommands = new List<ICommand>
            {
                Command000.Instance,
                Command001.Instance,
                Command002.Instance,
                Command003.Instance,

                Command006.Instance,
                Command007.Instance,
                Command008.Instance,
                Command009.Instance,

                Command012.Instance,
                Command013.Instance,
                Command017.Instance,
                Command018.Instance,

                Command020.Instance,
                Command022.Instance,
                Command048.Instance,
                Command128.Instance,
                Command130.Instance,
                Command160.Instance,
                Command161.Instance,
                Command162.Instance,
            };
        }
    }
}
