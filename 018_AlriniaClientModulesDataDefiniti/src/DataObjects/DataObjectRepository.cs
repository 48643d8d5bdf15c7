/*
 * Keeps data objects in a dictionary keyed by ID plus a list of value lists, which derived types
 * fill. It passes services on to every stored object and refreshes all objects' texts when the
 * localization service raises LanguageChanged. Disposal unsubscribes from that event and disposes
 * and clears everything held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq.Extensions;


namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects
{
    public abstract class DataObjectRepository : DisposableNotifyObject
    {
	    private readonly ProductType _productType;

	    public IDataObjectMonitoringService DataObjectMonitoringService { get; private set; }

        /// <summary>
        /// Uses the default comparer, so lookups are case-sensitive; adding and duplicate handling
        /// are left to derived types.
        /// </summary>
        protected readonly Dictionary<string, DataObject> DataObjects = new Dictionary<string, DataObject>();
        protected List<ValueList> ValueLists = new List<ValueList>();

        public DataObjectRepository(ProductType productType)
        {
            _productType = productType;

			LocalizationService.Instance.LanguageChanged += OnLanguageChanged;
        }

        /// <summary>
        /// Returns null for an unknown ID; a null ID makes Dictionary throw ArgumentNullException.
        /// </summary>
        public DataObject Get(string id)
        {
	        if (DataObjects.TryGetValue(id, out var dataObject))
	        {
		        return dataObject;
	        }
	        
	        return null;
        }

        public bool TryGet(string id, out DataObject dataObject)
        {
	        return DataObjects.TryGetValue(id, out dataObject);
        }


        public List<DataObject> GetAll(DataObjectType dataObjectType)
        {
            return DataObjects.Values.Where(x => x.DataObjectType == dataObjectType).ToList();
        }

        public List<DataObject> GetAll()
        {
            return DataObjects.Values.ToList();
        }

        public bool Exists(string id)
        {
	        return DataObjects.ContainsKey(id);
        }

        /// <summary>
        /// Only objects present at call time receive the service; objects added later do not.
        /// </summary>
        public void SetReadWriteService(IDataObjectReadWriteService dataObjectReadWriteService)
        {
			DataObjects.Values.ForEach(x => x.SetReadWriteService(dataObjectReadWriteService));
		}

        public void SetMonitoringService(IDataObjectMonitoringService dataObjectMonitoringService)
        {
	        DataObjects.Values.ForEach(x => x.SetMonitoringService(dataObjectMonitoringService));

	        // Kept on the repository as well, so it stays reachable after the loop.
	        DataObjectMonitoringService = dataObjectMonitoringService;
        }

        public void SetSimulationService(IDataObjectSimulationService dataObjectSimulationService)
        {
	        DataObjects.Values.ForEach(x => x.SetSimulationService(dataObjectSimulationService));
        }

        /// <summary>
        /// Applied to every item of every value list.
        /// </summary>
        public void SetShowObjectIds(bool showObjectIds)
        {
	        ValueLists.ForEach(x =>
	        {
		        x.Items.ForEach(y => y.ShowObjectIds = showObjectIds);
	        });
        }

        protected override void DisposeImpl()
        {
            // The handler is removed first; otherwise the static Instance keeps this repository
            // referenced and would call UpdateTexts on disposed objects.
            LocalizationService.Instance.LanguageChanged -= OnLanguageChanged;

			DataObjects.Values.ForEach(x => x.Dispose());
            DataObjects.Clear();

            ValueLists.ForEach(x => x.Dispose());
            ValueLists.Clear();

            DataObjectMonitoringService = null;
        }

        /// <summary>
        /// Each object uses the service's current culture at the moment the language changes.
        /// </summary>
        protected virtual void UpdateTexts()
        {
            DataObjects.Values.ForEach(x => x.UpdateTexts(LocalizationService.Instance.CurrentCulture));
		}

        #region Event Handlers
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        #endregion
    }
}
