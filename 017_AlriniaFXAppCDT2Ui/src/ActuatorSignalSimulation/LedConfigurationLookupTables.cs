/*
 * Abstract holder for one device setup's list of colour tables, one table per LED slot.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    public abstract class LedConfigurationLookupTables
    {
        public abstract List<LedColorLookupTables.LedColorLookupTable> LookupTables { get; }
    }
}
