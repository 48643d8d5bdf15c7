/*
 * Event data reporting that simulation was switched on or off for one data object type.
 */
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class SimulationEvenArgs : EventArgs
    {
        public DataObjectType DataObjectType { get; set; }


        /// <summary>
        /// Both values come from the constructor but stay settable afterwards.
        /// </summary>
        public bool IsEnabled { get; set; }

        public SimulationEvenArgs(DataObjectType objectType, bool isEnabled)
        {
            DataObjectType = objectType;
            IsEnabled = isEnabled;
        }
    }
}
