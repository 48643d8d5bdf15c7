/*
 * Represents one faceplate LED whose on/off state comes from a data object chosen at runtime. The
 * indication configuration parameter holds a number that is turned into a PZD identifier and
 * looked up in the repository; each new number moves this LED's monitoring from the previously
 * referenced boolean object to the new one. Active follows the referenced object's value on the
 * main thread, DescriptionTextId follows its ID, and Color is supplied by the caller. Init starts
 * only the configuration parameter, while monitoring of the referenced object begins once a
 * subscriber receives a configuration value.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led
{
    public class RenlanixLed : IActuatorLed
    {
        private readonly ActuatorFeaturesRenlanix _features;
        private readonly DataObject _indicationConfigurationDataObject;
        /// <summary>
        /// The currently referenced boolean object, replaced inside the refDo pipeline and cleared
        /// by Uninit.
        /// </summary>
        private DataObjectRenlanix<DataObjectValueBool> _refDo;

        public string DebugTag { get; }

        public IObservable<bool?> Active { get; }

        public IObservable<ActuatorLedColor> Color { get; }

        /// <summary>
        /// Alternative ID to distingish the actual "RefDo" inside the ConfigurationTreeView.
        /// </summary>
        public IObservable<string> DescriptionTextId { get; }


        public RenlanixLed(DataObjectRenlanix<DataObjectValueEnum> indicationConfigurationDataObject, 
            DataDefinitionServiceRenlanix dataDefinitionService, 
            IObservable<ActuatorLedColor> color,
            ActuatorFeaturesRenlanix features,
            string debugTag = "") : this(indicationConfigurationDataObject, dataDefinitionService, features, debugTag)
        {
            Color = color;
        }

        /// <summary>
        /// Sets up everything except Color, which only the public constructor assigns.
        /// </summary>
        private RenlanixLed(DataObjectRenlanix<DataObjectValueEnum> indicationConfigurationDataObject, 
            DataDefinitionServiceRenlanix dataDefinitionService, 
            ActuatorFeaturesRenlanix features,
            string debugTag)
        {
            _indicationConfigurationDataObject = indicationConfigurationDataObject;
            _features = features;
            DebugTag = debugTag;
            // The pipeline is cold and subscribed by both Active and DescriptionTextId, so the
            // block below runs once per subscriber; comparing with _refDo keeps the second run
            // from restarting monitoring of the same object.
            var refDo = indicationConfigurationDataObject.Value.ValueObs.GetSubject()
                .Where(x => x != null)
                .Select(x => (DataObjectRenlanix<DataObjectValueBool>)dataDefinitionService.DataObjectRepositoryRenlanix.Get(DataObjectHelper.GetPZDIdentifier(Convert.ToInt32(x))))
                .Select(x =>
                {
                    if (x != _refDo)
                    {
                        // Same parameter-subscription rule as Init; the null-conditional calls
                        // skip stopping when nothing was referenced yet.
                        if (_refDo?.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                        {
                            _refDo?.StopMonitoringAsync(this);
                        }

                        _refDo = x;

                        if (_refDo?.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                        {
                            _refDo?.StartMonitoringAsync(this);
                        }
                    }

                    return x;
                });

            // Switch follows only the newest referenced object's value stream.
            Active = Observable.Switch(refDo
                .Select(x => x.Value.ValueObs.GetSubject()))
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Select(x => x);

            DescriptionTextId = refDo.Select(x => x.ID);
        }

        /// <summary>
        /// The referenced object is started by the refDo pipeline, not here.
        /// </summary>
        public async Task Init()
        {
            if (_indicationConfigurationDataObject.DataObjectType != DataObjectType.Parameter ||
                _features.IsParameterSubscriptionSupported)
            {
                await _indicationConfigurationDataObject.StartMonitoringAsync(this);
            }
            else
            {
                await _indicationConfigurationDataObject.ReadValueAsync();
            }
        }

        public async Task Uninit()
        {
            // Clearing _refDo makes the next configuration value count as a new object, so
            // monitoring restarts after a later Init.
            if (_refDo != null)
            {
                if (_refDo.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                {
                    await _refDo.StopMonitoringAsync(this);
                }
                _refDo = null;
            }
            if (_indicationConfigurationDataObject.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
            {
                await _indicationConfigurationDataObject.StopMonitoringAsync(this);
            }
        }
    }
}
