/*
 * Provides two helpers for the event container factory: mapping a configuration parameter id to
 * its status process data id, and turning a bitstring parameter into a list of signal data
 * objects, each paired with whether its item is selected. The dummy id constant marks placeholder
 * process data that callers skip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus
{
    public class DeviceStatusEventDataUpdater
    {
        /// <summary>
        /// Callers compare upper-cased IDs with this value to skip placeholder signals.
        /// </summary>
        public const string DummyProcDataId = "PZD_0";

        public static string GetEventId(string objectId)
        {
            // TryGetValue leaves result null when objectId is not a mapped parameter, so unknown
            // ids give null instead of an exception.
            DeviceStatusParameterMapping.ParameterProcDataMapping.TryGetValue(objectId, out var result);
            return result;
        }

        public static List<(DataObjectRenlanix, bool)> ParseParameterValue(DataObjectValueBitstring paramValue,
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            if (paramValue == null)
            {
                throw new ArgumentNullException(nameof(paramValue));
            }

            var dataObjects = new List<(DataObjectRenlanix, bool)>();

            // An uninitialized parameter yields an empty list, so callers add no triggers for it.
            if (!paramValue.Initialized)
            {
                return dataObjects;
            }

            foreach (var item in paramValue.SelectableValueList.SelectableItems)
            {
                var selected = paramValue.SelectedValues.Contains(item);

                DataObjectRenlanix processData;
                // Only selected items are resolved to real process data, through the PZD
                // identifier taken from the item's value; unselected items get a new dummy
                // boolean, so the list keeps one entry per selectable item in list order.
                if (selected)
                {
                    var pzdId = DataObjectHelper.GetPZDIdentifier(item.ValueListItem.Value);
                    processData = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(pzdId);
                }
                else
                {
                    processData = DataObjectFactoryRenlanix.CreateDummyBool(null, DataObjectType.Parameter);
                }

                dataObjects.Add((processData, selected));
            }

            return dataObjects;
        }
    }
}
