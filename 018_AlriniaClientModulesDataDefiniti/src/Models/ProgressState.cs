/*
 * Reports progress of a read or write over data objects: a percentage, the objects that failed,
 * the total and whether the work is done. The parameterless constructor builds a bare completed
 * state with zero progress, zero total and a null failure list.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models
{
    public class ProgressState
    {
        public double ProgressInPercent { get; }

        public List<DataObject> Failed { get; }

        public bool IsCompleted { get; }

        public int Total { get; }

        public ProgressState(double progressInPercent, List<DataObject> failed, int total, bool isCompleted = false)
        {
            ProgressInPercent = progressInPercent;
            Failed = failed;
            Total = total;
            IsCompleted = isCompleted;
        }

        public ProgressState()
        {
            IsCompleted = true;
        }
    }
}
