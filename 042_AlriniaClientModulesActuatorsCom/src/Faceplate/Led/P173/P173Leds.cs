/*
 * Drives five faceplate LEDs whose colour source depends on a shared LED colour configuration
 * value. The constructor gives each LED its indication status object and a colour stream from
 * CreateLedObservable, which also records every data object the streams depend on. Init monitors
 * or reads each recorded object once and only then initialises the LEDs. Uninit stops monitoring
 * the same set and uninitialises the LEDs. LED numbering runs opposite to the facade: LED1 takes
 * the Led5 objects and LED5 takes the Led1 objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P173;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P173
{
	public sealed class P173Leds : RenlanixLedsBase
	{
		private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
		private readonly ActuatorFeaturesRenlanix _features;

		public RenlanixLed LED1 { get; }
		public RenlanixLed LED2 { get; }
		public RenlanixLed LED3 { get; }
		public RenlanixLed LED4 { get; }
		public RenlanixLed LED5 { get; }

		/// <summary>
		/// Filled only by CreateLedObservable during construction. The shared configuration object
		/// is added once per LED, five times in all, which is why Init and Uninit call Distinct.
		/// </summary>
		private readonly List<DataObject> _dataObjectsMonitored = new List<DataObject>();

		public P173Leds(DataDefinitionFacadeP173 facade, DataDefinitionServiceRenlanix dataDefinitionService,
			ActuatorFeaturesRenlanix features)
		{
			_dataDefinitionService = dataDefinitionService;
			_features = features;
			// Both converters here are TYP_4483, so configuration 0 and configuration 1 map raw
			// numbers alike, for example 2 to Red.
			LED1 = new RenlanixLed(
				facade.IndicationStatusLed5Prm,
				dataDefinitionService,
				CreateLedObservable(
					facade.LedColorConfigurationPrm,
					facade.ColorLed5Prm,
					facade.ColorDortaNixLed5Prm,
					TYP_4483_Converter.ToLedColor,
					TYP_4483_Converter.ToLedColor),
				features,
				"LED1");
			LED2 = new RenlanixLed(
				facade.IndicationStatusLed4Prm,
				dataDefinitionService,
				CreateLedObservable(
					facade.LedColorConfigurationPrm,
					facade.ColorLed4Prm,
					facade.ColorDortaNixLed4Prm,
					TYP_4483_Converter.ToLedColor,
					TYP_5909_Converter.ToLedColor),
				features,
				"LED2");
			LED3 = new RenlanixLed(
				facade.IndicationStatusLed3Prm,
				dataDefinitionService,
				CreateLedObservable(
					facade.LedColorConfigurationPrm,
					facade.ColorLed3Prm,
					facade.ColorDortaNixLed3Prm,
					TYP_1390_Converter.ToLedColor,
					TYP_5913_Converter.ToLedColor
				),
				features,
				"LED3");
			LED4 = new RenlanixLed(
				facade.IndicationStatusLed2Prm,
				dataDefinitionService,
				CreateLedObservable(
					facade.LedColorConfigurationPrm,
					facade.ColorLed2Prm,
					facade.ColorDortaNixLed2Prm,
					TYP_4483_Converter.ToLedColor,
					TYP_5909_Converter.ToLedColor
				),
				features,
				"LED4");
			LED5 = new RenlanixLed(
				facade.IndicationStatusLed1Prm,
				dataDefinitionService,
				CreateLedObservable(
					facade.LedColorConfigurationPrm,
					facade.ColorLed1Prm,
					facade.ColorDortaNixLed1Prm,
					TYP_1382_Converter.ToLedColor,
					TYP_5913_Converter.ToLedColor
				),
				features,
				"LED5");

			// Leds keeps the order LED1 to LED5, and Init and Uninit visit the LEDs in that order.
			Leds = new ReadOnlyCollection<RenlanixLed>(new List<RenlanixLed>
			{
				LED1, LED2, LED3, LED4, LED5
			});
		}

		public override async Task Init()
		{
			// Colour objects are added only when non-null, but the configuration object is added
			// unchecked, so a null can reach this loop. The error names the loaded firmware
			// version.
			foreach (var dataObject in _dataObjectsMonitored.Distinct())
			{
				if (dataObject == null)
				{
					throw new InvalidOperationException(
						$"dataObject is null: FW-Version: {_dataDefinitionService.LoadedVersion}");
				}

				//There is no need to monitor in normal RegisterMode.
				if (dataObject.DataObjectType == DataObjectType.Parameter && !_features.IsParameterSubscriptionSupported)
				{
					// A parameter without subscription support is read once here, which matches
					// the test Uninit uses to skip it.
					await dataObject.ReadValueAsync();
				}
				else
				{
					await dataObject.StartMonitoringAsync(this);
				}
			}

			// LEDs are initialised only after every colour source has been monitored or read.
			foreach (var led in Leds)
			{
				await led.Init();
			}
		}

		public override async Task Uninit()
		{
			// The same parameter test as Init decides which objects are stopped; objects that were
			// only read are skipped.
			foreach (var dataObject in _dataObjectsMonitored.Distinct())
			{
				//There is no need to monitor in normal RegisterMode.
				if (dataObject.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
				{
					await dataObject.StopMonitoringAsync(this);
				}
			}

			foreach (var led in Leds)
			{
				await led.Uninit();
			}
		}

		/// <summary>
		/// Builds a colour stream that follows the configuration value. Value 0 uses the standard
		/// colour object, value 1 uses the DortaNix object, and any other value gives None. For
		/// example, if the configuration changes from 0 to 1, Switch drops the standard stream and
		/// uses the DortaNix one.
		/// </summary>
		private IObservable<ActuatorLedColor> CreateLedObservable(
			DataObjectRenlanix<DataObjectValueEnum> ledsConfiguration,
			DataObjectRenlanix<DataObjectValueEnum> colorDataObject,
			DataObjectRenlanix<DataObjectValueEnum> dortaNixColorDataObject,
			Func<uint?, ActuatorLedColor> converter,
			Func<uint?, ActuatorLedColor> dortaNixConverter)
		{
			// Added for every LED regardless of duplicates; Distinct in Init and Uninit removes
			// the repeats.
			_dataObjectsMonitored.Add(ledsConfiguration);

			if (colorDataObject != null)
			{
				_dataObjectsMonitored.Add(colorDataObject);
			}

			if (dortaNixColorDataObject != null)
			{
				_dataObjectsMonitored.Add(dortaNixColorDataObject);
			}

			return Observable.Switch(ledsConfiguration.Value.ValueObs.GetSubject($"{nameof(CreateLedObservable)}")
				.Select(x =>
				{
					// x is the configuration value. A missing colour object throws only when the
					// configuration selects it, and the exception is raised inside the stream, not
					// in the constructor.
					switch (x)
					{
						case 0:
							if (colorDataObject == null)
							{
								throw new InvalidOperationException(
									$"{nameof(colorDataObject)} is Null, but {nameof(ledsConfiguration)} has value of {x}; FW-Version: {_dataDefinitionService.LoadedVersion}");
							}

							return colorDataObject.Value.ValueObs.GetSubject($"{nameof(CreateLedObservable)}")
								.Select(converter);
						case 1:
							if (dortaNixColorDataObject == null)
							{
								throw new InvalidOperationException(
									$"{nameof(dortaNixColorDataObject)} is Null, but {nameof(ledsConfiguration)} has value of {x}; FW-Version: {_dataDefinitionService.LoadedVersion}");
							}

							return dortaNixColorDataObject.Value.ValueObs.GetSubject(
									$"{nameof(CreateLedObservable)}")
								.Select(dortaNixConverter);
					}

					// Any other configuration value, for example 2, gives a single None and no
					// further colour until the configuration changes.
					return Observable.Return(ActuatorLedColor.None);
				}))
				.ReusableReplay(1)
				.RefCount();
		}

		public override IReadOnlyList<IActuatorLed> Leds { get; }
	}
}
