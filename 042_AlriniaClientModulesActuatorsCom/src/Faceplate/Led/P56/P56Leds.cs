/*
 * Builds the five faceplate LEDs of a P56 device and keeps the data their colors depend on
 * monitored. Every LED gets a color stream from CreateLedObservable, driven by the LED color
 * configuration parameter that all five share: value 0 picks the standard table, 1 the USA table,
 * 2 the LED's own color parameter through a per-LED converter, and anything else Black. Building
 * these streams in the constructor fills _dataObjectsMonitored, which Init subscribes to or reads
 * once before initializing each LED; Uninit undoes both steps in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56
{
    public sealed class P56Leds : RenlanixLedsBase
    {
        /// <remarks>Well-known values from <seealso cref="DataDefinitionFacadeP56"/></remarks>
        private static readonly Dictionary<int, ActuatorLedColor> StandardLedMapping = new Dictionary<int, ActuatorLedColor>()
        {
            { 1, ActuatorLedColor.Green },
            { 2, ActuatorLedColor.Red },
            { 3, ActuatorLedColor.Red },
            { 4, ActuatorLedColor.Red },
            { 5, ActuatorLedColor.Yellow }
        };

        /// <remarks>Well-known values from <seealso cref="DataDefinitionFacadeP56"/></remarks>
        private static readonly Dictionary<int, ActuatorLedColor> UsaLedMapping = new Dictionary<int, ActuatorLedColor>()
        {
            { 1, ActuatorLedColor.Yellow },
            { 2, ActuatorLedColor.Orange },
            { 3, ActuatorLedColor.Green },
            { 4, ActuatorLedColor.Gray },
            { 5, ActuatorLedColor.Red }
        };

        /// <summary>
        /// Used here only to put the loaded firmware version into exception messages; each LED
        /// receives its own reference.
        /// </summary>
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;

        private readonly ActuatorFeaturesRenlanix _features;
        /// <summary>
        /// Data objects the color streams read, filled by CreateLedObservable during construction;
        /// the shared configuration parameter is added only once.
        /// </summary>
        private readonly List<DataObject> _dataObjectsMonitored = new List<DataObject>();

        private RenlanixLed Led1 { get; }
        private RenlanixLed Led2 { get; }
        private RenlanixLed Led3 { get; }
        private RenlanixLed Led4 { get; }
        private RenlanixLed Led5 { get; }

        public override IReadOnlyList<IActuatorLed> Leds { get; }

        public P56Leds(DataDefinitionFacadeP56 facade, 
            DataDefinitionServiceRenlanix dataDefinitionService, 
            ActuatorFeaturesRenlanix features)
        {
            _dataDefinitionService = dataDefinitionService;
            _features = features;
            // LED2 and LED4 share TYP_1386_Converter, the others each get their own; the order
            // argument selects the entry in both fixed color tables.
            Led1 = new RenlanixLed(facade.IndicationStatusLed1Prm, dataDefinitionService, CreateLedObservable(facade.LedColorConfigurationPrm, 1, facade.ColorLed1Prm, TYP_1382_Converter.ToLedColor), features, "LED1");
            Led2 = new RenlanixLed(facade.IndicationStatusLed2Prm, dataDefinitionService, CreateLedObservable(facade.LedColorConfigurationPrm, 2, facade.ColorLed2Prm, TYP_1386_Converter.ToLedColor), features, "LED2");
            Led3 = new RenlanixLed(facade.IndicationStatusLed3Prm, dataDefinitionService, CreateLedObservable(facade.LedColorConfigurationPrm, 3, facade.ColorLed3Prm, TYP_1390_Converter.ToLedColor), features, "LED3");
            Led4 = new RenlanixLed(facade.IndicationStatusLed4Prm, dataDefinitionService, CreateLedObservable(facade.LedColorConfigurationPrm, 4, facade.ColorLed4Prm, TYP_1386_Converter.ToLedColor), features, "LED4");
            Led5 = new RenlanixLed(facade.IndicationStatusLed5Prm, dataDefinitionService, CreateLedObservable(facade.LedColorConfigurationPrm, 5, facade.ColorLed5Prm, TYP_1394_Converter.ToLedColor), features, "LED5");


            // Kept in LED1 to LED5 order; a list of RenlanixLed can be exposed as
            // IReadOnlyList<IActuatorLed> through covariance.
            Leds = new ReadOnlyCollection<RenlanixLed>(new List<RenlanixLed>(5)
            {
                Led1,
                Led2,
                Led3,
                Led4,
                Led5
            });
        }

        public override async Task Init()
        {
            foreach (var dataObject in _dataObjectsMonitored.Distinct())
            {
                if (dataObject == null)
                {
                    throw new InvalidOperationException($"dataObject is null: FW-Version: {_dataDefinitionService.LoadedVersion}");
                }

                // Non-parameter objects are always monitored; parameters only when parameter
                // subscription is supported, otherwise their value is read once.
                if (dataObject.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                {
                    await StartMonitoringAsync(dataObject);
                }
                else
                {
                    await dataObject.ReadValueAsync();
                }
            }

            // Each LED then starts its own indication configuration parameter in RenlanixLed.Init.
            foreach (IActuatorLed actuatorLed in Leds)
            {
                await actuatorLed.Init();
            }
        }

        public override async Task Uninit()
        {
            // Same condition as Init, so only objects that were monitored are stopped; objects
            // that were only read need no cleanup.
            foreach (var dataObject in _dataObjectsMonitored.Distinct())
            {
                if (dataObject.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                {
                    await dataObject.StopMonitoringAsync(this);
                }
            }

            foreach (IActuatorLed actuatorLed in Leds)
            {
                await actuatorLed.Uninit();
            }
        }

        /// <summary>
        /// Registers the data objects for one LED and returns its color stream. Example:
        /// configuration 1 for order 3 gives Green from UsaLedMapping; configuration 2 for LED3
        /// with a color value of 2 gives Blue through TYP_1390_Converter.
        /// </summary>
        private IObservable<ActuatorLedColor> CreateLedObservable(DataObjectRenlanix<DataObjectValueEnum> ledsConfiguration, int order, DataObjectRenlanix<DataObjectValueEnum> colorDataObject, Func<uint?,ActuatorLedColor> converter)
        {
            if (ledsConfiguration == null) throw new ArgumentNullException(nameof(ledsConfiguration));
            if (!_dataObjectsMonitored.Contains(ledsConfiguration))
            {
                _dataObjectsMonitored.Add(ledsConfiguration);
            }
            // A null color object is accepted here and only fails once the configuration value
            // becomes 2.
            if (colorDataObject != null && !_dataObjectsMonitored.Contains(colorDataObject))
            {
                _dataObjectsMonitored.Add(colorDataObject);
            }
            // Switch drops the previous inner stream on each new configuration value, so moving
            // from 2 back to 0 stops following the color parameter; RefCount shares one upstream
            // subscription among subscribers of the color.
            return Observable.Switch(ledsConfiguration.Value.ValueObs.GetSubject().Select<uint?, IObservable<ActuatorLedColor>>(x =>
                {
                    // A null configuration value matches no case and falls to default, giving
                    // Black.
                    switch (x)
                    {
                        case 0:
                            // Keyed by LED order 1 to 5, matching the orders the constructor
                            // passes; for example order 2 gives Red here and Orange from the USA
                            // table.
                            return Observable.Return(StandardLedMapping[order]);
                        case 1:
                            return Observable.Return(UsaLedMapping[order]);
                        case 2:
                            if (colorDataObject == null)
                            {
                                // Thrown inside the selector, this reaches subscribers as an error
                                // on the color stream.
                                throw new InvalidOperationException($"{nameof(colorDataObject)} is Null, but {nameof(ledsConfiguration)} has value of {x}; FW-Version: {_dataDefinitionService.LoadedVersion}");
                            }
                            // Each color value, null included, goes through the LED's converter.
                            return  colorDataObject.Value.ValueObs.GetSubject().Select<uint?, ActuatorLedColor>(converter);
                        default:
                            return Observable.Return(ActuatorLedColor.Black);
                    }
                }))
                .ReusableReplay(1)
                .RefCount();
             
        }
    }
}
