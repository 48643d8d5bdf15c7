/*
 * Builds a product-specific list of LED view models for a remote-controlled device and keeps each
 * LED's color and indicator data object in step with unrequested protocol messages from the device
 * service. InitBeforeSubscriptionsAsync reads the LED color configuration for AC2 and TIGRON,
 * takes the LED list from LedsFactory and only then sets _ledsInitialized.
 * RenlanixServiceOnUnrequestedProtocolReceived passes each value through DataObjectsWithAction, a
 * lazily built map from data object identifier to an update action bound to an LED index. Color
 * values go to UpdateLedColor, and indicator values carry a PZD number that selects a boolean data
 * object whose monitoring is switched on. SGx and MEC3 instead get fixed indicators in
 * InitAfterSubscriptionsAsync, and DisposeAsync unhooks the language event and switches off
 * monitoring of every assigned indicator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    /// <summary>
    /// Owns the Leds collection and the monitoring registrations of each LED's indicator; for every
    /// product the update actions address LEDs by index 0 to 4.
    /// </summary>
    public class LedsViewModel : RemoteControlBaseViewModel
    {
        #region Members

        /// <summary>
        /// Its ProductType selects the LED factory, the action map, the fixed indicators and
        /// whether tooltips are re-localized.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        /// <summary>
        /// Stays false until Leds has been filled, so unrequested messages that arrive earlier are
        /// dropped instead of reaching actions that index an empty list.
        /// </summary>
        private bool _ledsInitialized;
        /// <summary>
        /// Cache behind DataObjectsWithAction; it is built once, so for TIGRON HardwareConfig must
        /// already be set when it is first read.
        /// </summary>
        private Dictionary<string, Action<string>> _dataObjectsWithAction;
        private bool _useSymbolLedStyle;
        /// <summary>
        /// Backing field of HardwareConfig; only the TIGRON branch of initialization assigns it.
        /// </summary>
        private P173HardwareVariantDependentLedConfiguration _hardwareConfig;

        #endregion

        #region Properties
        
        /// <summary>
        /// Filled once during initialization; the position in this list is the ledIndex used by
        /// every update method.
        /// </summary>
        public ObservableCollection<ILedViewModel> Leds { get; }

        /// <summary>
        /// Read only for AC2 and TIGRON; its raw value is handed unchanged to the product's LED
        /// factory.
        /// </summary>
        private string PrmHardwareVariantDependentLedColorConfiguration => DataObjectHelper.GetIdentifier(ParameterId.PRM_2267_LedColorConfiguration);

        // P56
        private string PrmIndicatorLed1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_160_IndicatorLed1);
        private string PrmIndicatorLed2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_557_IndicatorLed2);
        private string PrmIndicatorLed3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_561_IndicatorLed3);
        private string PrmIndicatorLed4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_565_IndicatorLed4);
        private string PrmIndicatorLed5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_569_IndicatorLed5);

        /// <summary>
        /// AC2 color parameters, mapped in order to LED indices 0 to 4.
        /// </summary>
        private string PrmP56IndicatorLedColor1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1);
        private string PrmP56IndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4137_IndicatorLedColor2);
        private string PrmP56IndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3);
        private string PrmP56IndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4139_IndicatorLedColor4);
        private string PrmP56IndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4140_IndicatorLedColor5);

        // P173
        //Standard
        private string PrmP173IndicatorLedColor1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5393_IndicatorLedColor1_RGB);
        /// <summary>
        /// For TIGRON these drive LEDs 1 to 4 only when HardwareConfig is Default, while LED 0
        /// always uses PrmP173IndicatorLedColor1; indices 2 and 4 reuse the identifiers 4138 and
        /// 4136 that AC2 also uses.
        /// </summary>
        private string PrmP173IndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5392_IndicatorLedColor2_RGB);
        private string PrmP173IndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3);
        private string PrmP173IndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5390_IndicatorLedColor4_RGB);
        private string PrmP173IndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1);
        //DortaNix
        private string PrmP173DortaNixIndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5795_IndicatorLedColor2_RYB);
        /// <summary>
        /// Replace the color parameters of TIGRON LEDs 1 to 4 whenever HardwareConfig is not
        /// Default.
        /// </summary>
        private string PrmP173DortaNixIndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5796_IndicatorLedColor3_DuoLed);
        private string PrmP173DortaNixIndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5797_IndicatorLedColor4_RYB);
        private string PrmP173DortaNixIndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5798_IndicatorLedColor5_DuoLed);

        // P70 / P215
        private string IndicatorP70P215Led1 => DataObjectHelper.GetIdentifier(ProcDataId.NextStateOpeningIndication);
        /// <summary>
        /// Fixed indicator sources for SGx and MEC3, assigned to LEDs 0 to 4 in order; two are
        /// process data and three are channels.
        /// </summary>
        private string IndicatorP70P215Led2 => DataObjectHelper.GetIdentifier(ChannelId.LedOpening);
        private string IndicatorP70P215Led3 => DataObjectHelper.GetIdentifier(ChannelId.LedClosing);
        private string IndicatorP70P215Led4 => DataObjectHelper.GetIdentifier(ChannelId.LedTripped);
        private string IndicatorP70P215Led5 => DataObjectHelper.GetIdentifier(ProcDataId.NextStateClosingIndication);

        #endregion

        #region Constructor

        /// <summary>
        /// The LanguageChanged subscription made here is removed again in DisposeAsync.
        /// </summary>
        public LedsViewModel(PhysicalDeviceViewModel physicalDeviceViewModel) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            Leds = new ObservableCollection<ILedViewModel>();

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;
        }

        /// <summary>
        /// Acts only for SGx and MEC3 and only when exactly five LEDs exist, so before
        /// initialization nothing is touched; LEDs 1 and 2 take their tooltips from the texts of
        /// PZD 78 and 79, LED 3 from a fixed software text.
        /// </summary>
        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            if ((_physicalDeviceViewModel.ProductType == ProductType.SGx || _physicalDeviceViewModel.ProductType == ProductType.MEC3) && Leds.Count == 5)
            {
                Leds[1].ToolTip = LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetPZDIdentifier(78));
                Leds[2].ToolTip = LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetPZDIdentifier(79));
                Leds[3].ToolTip = SoftwareTexts.T_RemoteControl_BlueLedDescriptionSGxSVx;
            }
        }

        #endregion

        #region Base Implementations

        /// <summary>
        /// The language handler is removed first, then monitoring is switched off LED by LED, each
        /// write awaited before the next; LEDs that never received an indicator are skipped.
        /// </summary>
        protected override async Task DisposeAsync()
        {
            LocalizationService.Instance.LanguageChanged -= InstanceOnLanguageChanged;

            foreach (var led in Leds)
            {
                if (led.Indicator != null)
                {
                    // Monitoring is switched off by the indicator's identifier, as it was
                    // registered, so a channel indicator is switched off as a channel.
                    await RenlanixService.WriteMonitoringAsync(led.Indicator.ID, false); // important to deregister the monitoring properly
                }
            }
        }

        /// <summary>
        /// Drops messages that arrive before the LEDs exist, that carry no data object, or whose
        /// response value is null or empty.
        /// </summary>
        protected override void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            if (!_ledsInitialized || !e.Protocol.HasDataObject || string.IsNullOrEmpty(e.Protocol.ResponseValue))
                return;

            // Identifiers missing from the map, for example for P70S, SGx and MEC3 whose maps are
            // empty, are ignored; the first message that gets here builds the map, which is after
            // HardwareConfig has been set.
            if (DataObjectsWithAction.TryGetValue(e.Protocol.DataObject.ID, out var action) && action != null) // Just to make sure we do not run into an exception (Cd1 and so on)
            {
                action(e.Protocol.ResponseValue);
            }
        }

        /// <summary>
        /// On a read error for AC2 or TIGRON the method shows an error, clears IsBusy and returns
        /// without filling Leds or setting _ledsInitialized, so all later unrequested messages keep
        /// being ignored.
        /// </summary>
        protected override async Task InitBeforeSubscriptionsAsync()
        {
            IsBusy = true;

            // Get product specific LED implementation
            List<ILedViewModel> leds;

            // Remains null for products other than AC2 and TIGRON, whose LED sources do not take a
            // configuration value.
            string productSpecificConfigurationValue = null;
            if (_physicalDeviceViewModel.ProductType == ProductType.AC2 || _physicalDeviceViewModel.ProductType == ProductType.TIGRON)
            {
                var customerLedColorConfiguration = await RenlanixService.ReadDataObjectAsync(PrmHardwareVariantDependentLedColorConfiguration);
                if (customerLedColorConfiguration.Error)
                {
                    MessageBoxEx.ShowError(View, $"LED hardware variant could not be determined. Error while reading '{PrmHardwareVariantDependentLedColorConfiguration}'.");
                    IsBusy = false;
                    return;
                }

                productSpecificConfigurationValue = customerLedColorConfiguration.Value;
            }

            switch (_physicalDeviceViewModel.ProductType)
            {
                case ProductType.AC2:
                    leds = LedsFactory.GetP56ProductSpecificLedIplementation(productSpecificConfigurationValue);
                    break;
                case ProductType.TIGRON:
                    // The TIGRON factory also reports the hardware variant, which decides the
                    // color identifiers placed in the action map.
                    leds = LedsFactory.GetP173ProductSpecificLedIplementation(productSpecificConfigurationValue, out var p173HardwareVariantDependentLedConfiguration);
                    HardwareConfig = p173HardwareVariantDependentLedConfiguration;
                    break;
                case ProductType.P70S:
                    // P70S gets no LEDs, so Leds stays empty and its action map is empty too.
                    leds = new List<ILedViewModel>();
                    break;
                case ProductType.SGx:
                case ProductType.MEC3:
                    leds = LedsFactory.GetP70P215ProductSpecificLedIplementation();
                    break;
                default:
                    // Any product type outside the five handled here ends initialization with an
                    // exception.
                    throw new ArgumentOutOfRangeException();
            }

            // Added one at a time to the observable collection, so bound views get one
            // notification per LED.
            foreach (var led in leds)
            {
                Leds.Add(led);
            }

            // Set only after every LED has been added, which is what opens the gate in the message
            // handler.
            _ledsInitialized = true;
            IsBusy = false;
        }

        /// <summary>
        /// Only SGx and MEC3 have fixed indicators; each call is awaited so the monitoring writes
        /// run in sequence, and the other products get their indicators later from indicator
        /// parameter messages.
        /// </summary>
        protected override async Task InitAfterSubscriptionsAsync()
        {
            if (_physicalDeviceViewModel.ProductType == ProductType.SGx || _physicalDeviceViewModel.ProductType == ProductType.MEC3)
            {
                await UpdateLedIndicatorDataObject(IndicatorP70P215Led1, 0);
                await UpdateLedIndicatorDataObject(IndicatorP70P215Led2, 1);
                await UpdateLedIndicatorDataObject(IndicatorP70P215Led3, 2);
                await UpdateLedIndicatorDataObject(IndicatorP70P215Led4, 3);
                await UpdateLedIndicatorDataObject(IndicatorP70P215Led5, 4);
            }
        }

        /// <summary>
        /// Keys not matched here are ignored by the message handler; TIGRON maps the indicator
        /// parameters in reverse, PrmIndicatorLed5 to LED 0 through PrmIndicatorLed1 to LED 4,
        /// while AC2 maps them in order.
        /// </summary>
        protected override Dictionary<string, Action<string>> DataObjectsWithAction
        {
            get
            {
                return _dataObjectsWithAction ?? (_dataObjectsWithAction = _physicalDeviceViewModel.ProductType switch
                {
                    ProductType.AC2 => new Dictionary<string, Action<string>>
                    {
                        { PrmP56IndicatorLedColor1, o => UpdateLedColor(o, 0) },
                        { PrmP56IndicatorLedColor2, o => UpdateLedColor(o, 1) },
                        { PrmP56IndicatorLedColor3, o => UpdateLedColor(o, 2) },
                        { PrmP56IndicatorLedColor4, o => UpdateLedColor(o, 3) },
                        { PrmP56IndicatorLedColor5, o => UpdateLedColor(o, 4) },
                        { PrmIndicatorLed1, o => UpdateLedIndicatorProcData(o, 0) },
                        { PrmIndicatorLed2, o => UpdateLedIndicatorProcData(o, 1) },
                        { PrmIndicatorLed3, o => UpdateLedIndicatorProcData(o, 2) },
                        { PrmIndicatorLed4, o => UpdateLedIndicatorProcData(o, 3) },
                        { PrmIndicatorLed5, o => UpdateLedIndicatorProcData(o, 4) },
                    },
                    ProductType.TIGRON => new Dictionary<string, Action<string>>
                    {
                        { PrmP173IndicatorLedColor1, o => UpdateLedColor(o, 0) },
                        { HardwareConfig == P173HardwareVariantDependentLedConfiguration.Default ? PrmP173IndicatorLedColor2 : PrmP173DortaNixIndicatorLedColor2, o => UpdateLedColor(o, 1) },
                        { HardwareConfig == P173HardwareVariantDependentLedConfiguration.Default ? PrmP173IndicatorLedColor3 : PrmP173DortaNixIndicatorLedColor3, o => UpdateLedColor(o, 2) },
                        { HardwareConfig == P173HardwareVariantDependentLedConfiguration.Default ? PrmP173IndicatorLedColor4 : PrmP173DortaNixIndicatorLedColor4, o => UpdateLedColor(o, 3) },
                        { HardwareConfig == P173HardwareVariantDependentLedConfiguration.Default ? PrmP173IndicatorLedColor5 : PrmP173DortaNixIndicatorLedColor5, o => UpdateLedColor(o, 4) },
                        { PrmIndicatorLed5, o => UpdateLedIndicatorProcData(o, 0) },
                        { PrmIndicatorLed4, o => UpdateLedIndicatorProcData(o, 1) },
                        { PrmIndicatorLed3, o => UpdateLedIndicatorProcData(o, 2) },
                        { PrmIndicatorLed2, o => UpdateLedIndicatorProcData(o, 3) },
                        { PrmIndicatorLed1, o => UpdateLedIndicatorProcData(o, 4) },
                    },
                    ProductType.P70S => new Dictionary<string, Action<string>>(),
                    ProductType.SGx => new Dictionary<string, Action<string>>(),
                    ProductType.MEC3 => new Dictionary<string, Action<string>>(),
                    _ => throw new ArgumentOutOfRangeException($"Invalid product type {_physicalDeviceViewModel.ProductType} / {(int)_physicalDeviceViewModel.ProductType}")
                });
            }
        }

        #endregion

        /// <summary>
        /// A response such as "78" is parsed as an unsigned 16-bit PZD number, turned into the
        /// identifier of PZD 78 and made the LED's indicator; a value that does not parse leaves
        /// the LED as it is, but the index check throws before parsing.
        /// </summary>
        private async void UpdateLedIndicatorProcData(string response, int ledIndex)
        {
            var testGetLed = Leds.ElementAtOrDefault(ledIndex); // check if we receive an unrequested answer before we have the Leds combi list
            if (testGetLed == null)
            {
                throw new ArgumentOutOfRangeException($"{nameof(ledIndex)}", $"{nameof(UpdateLedIndicatorProcData)}: Invalid LED index {ledIndex} for product type {_physicalDeviceViewModel.ProductType} / FW: {_physicalDeviceViewModel.FirmwareVersion} / value: {response}");
            }

            var convertedResponse = DataObjectRawValueParser.ConvertUshortStringToNullableUshort(response);
            if (!convertedResponse.HasValue)
                return;

            await UpdateLedIndicatorDataObject(DataObjectHelper.GetPZDIdentifier(convertedResponse.Value), ledIndex);
        }

        /// <summary>
        /// Looks up a boolean data object by identifier; if none exists the LED keeps its current
        /// indicator and nothing is written.
        /// </summary>
        private async Task UpdateLedIndicatorDataObject(string id, int ledIndex)
        {
            var led = Leds.ElementAtOrDefault(ledIndex);
            if (led == null)
            {
                throw new ArgumentOutOfRangeException($"{nameof(ledIndex)}", $"{nameof(UpdateLedIndicatorProcData)}: Invalid LED index {ledIndex} for product type {_physicalDeviceViewModel.ProductType} / FW: {_physicalDeviceViewModel.FirmwareVersion} / id: {id}");
            }

            var dataObject = RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(id);
            if (dataObject != null)
            {
                // The old indicator is switched off before it is replaced, otherwise its
                // monitoring would stay registered with no LED referring to it; the same
                // identifier is also switched off and on again.
                if (led.Indicator != null)
                {
                    await RenlanixService.WriteMonitoringAsync(led.Indicator.ID, false);
                }
                led.Indicator = dataObject;
                await RenlanixService.WriteMonitoringAsync(led.Indicator.ID, true);
            }
        }

        /// <summary>
        /// The parsed value may be null and is passed to SetColor unchanged; the index is checked
        /// after parsing, and LEDs that are not ConfigurableLedViewModel silently ignore color
        /// updates.
        /// </summary>
        private void UpdateLedColor(string response, int ledIndex)
        {
            var convertedResponse = DataObjectRawValueParser.ConvertUshortStringToNullableUshort(response);

            var led = Leds.ElementAtOrDefault(ledIndex);
            if (led == null)
            {
                throw new ArgumentOutOfRangeException($"{nameof(ledIndex)}", $"{nameof(UpdateLedColor)}: Invalid LED index {ledIndex} for product type {_physicalDeviceViewModel.ProductType} / FW: {_physicalDeviceViewModel.FirmwareVersion} / value: {response}");
            }

            (led as ConfigurableLedViewModel)?.SetColor(convertedResponse);
        }

        #region Properties

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, so setting the same value
        /// again notifies nobody.
        /// </summary>
        public bool UseSymbolLedStyle
        {
            get => _useSymbolLedStyle;
            set
            {
                if (value == _useSymbolLedStyle)
                    return;
                _useSymbolLedStyle = value;
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// The setter is private and only the TIGRON initialization assigns it; the value is read
        /// once, when DataObjectsWithAction builds its map.
        /// </summary>
        public P173HardwareVariantDependentLedConfiguration HardwareConfig 
        {
            get => _hardwareConfig;
            private set
            {
                if(value == _hardwareConfig)
                    return;
                _hardwareConfig = value;
                this.RaisePropertyChanged();
            }
        }

        #endregion
    }
}
