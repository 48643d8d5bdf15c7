/*
 * Supplies lookups for the event factory: the event Id mapped from a parameter Id, and the (data
 * object, selected) pairs read from a bitstring parameter. DummyProcDataId is the Id callers
 * compare against to skip placeholder process data.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    public class DeviceStatusEventDataUpdater
    {
        public const string DummyProcDataId = "PZD_0";

        /// <summary>
        /// Both a null Id and an Id missing from the mapping return null, because TryGetValue
        /// leaves the out value at its default.
        /// </summary>
        public static string GetEventId(string objectId)
        {
            if (objectId == null)
            {
                return null;
            }
            DeviceStatusParameterMapping.ParameterProcDataMapping.TryGetValue(objectId, out var eventId);
            return eventId;
        }

        public static List<(DataObjectRenlanix, bool)> ParseParameterValue(DataObjectValueBitstring paramValue,
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            if (paramValue == null)
            {
                throw new ArgumentNullException(nameof(paramValue));
            }
            // Example: selectable items A, B and C with only B selected give three pairs in that
            // order, (dummy, false), (object for B, true), (dummy, false); an uninitialized value
            // gives an empty list.
            var dataElements = new List<(DataObjectRenlanix, bool)>();
            if (!paramValue.Initialized)
            {
                return dataElements;
            }

            var selectableItems = paramValue.SelectableValueList.SelectableItems;
            foreach (var selectableItem in selectableItems)
            {
                var isSelected = paramValue.SelectedValues.Contains(selectableItem);
                
                DataObjectRenlanix item;
                if (!isSelected)
                {
                    // Unselected items still take a slot, holding a dummy bool object, so an
                    // initialized value yields one pair per selectable item.
                    item = DataObjectFactoryRenlanix.CreateDummyBool(string.Empty, DataObjectType.Parameter);
                }
                else
                {
                    item = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetPZDIdentifier(selectableItem.ValueListItem.Value));
                }

                dataElements.Add((item, isSelected));
            }

            return dataElements;
        }
    }
}
