/*
 * Backs the remote-control position view. It maps device parameter and process-data identifiers to
 * update actions, and hands that map to the base class through the DataObjectsWithAction override.
 * Each action parses the raw string it receives and writes the result into
 * PositionCalculator.Inputs. The constructor sizes the calculator from the product type.
 * InitBeforeSubscriptionsAsync decides CurrentPositionAvailable, and that value must be set before
 * the map is first read, because the map is built once and then cached. Rotation, open and close
 * values can arrive in any order: the raw open/close values are kept as originals so a later
 * rotation can re-map them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Position
{
    /// <summary>
    /// Position view model for one physical device. Its state lives in PositionCalculator.Inputs
    /// and in the end-position properties below.
    /// </summary>
    public class PositionViewModel : RemoteControlBaseViewModel
    {
        /// <summary>
        /// Kept because the PROFOX branch of the map reads the device's data object repository
        /// through it.
        /// </summary>
        private readonly Alrinia.FX.App.CDT2.Ui.Device.ViewModels.PhysicalDeviceViewModel _physicalDeviceViewModel;

        #region Constants

        /// <summary>
        /// Default maximum stroke for PROFOX, passed to the calculator at construction.
        /// UpdateMaxAllowedStroke replaces it if the device parameter is subscribed and arrives.
        /// </summary>
        private const uint MaxStrokeProfox = 16384249;
        /// <summary>
        /// Default maximum stroke for AC2 and TIGRON, replaced in the same way through the 16-bit
        /// max-stroke parameter.
        /// </summary>
        private const uint MaxStrokeTigronAc2 = 64000;

        /// <summary>
        /// Identifiers are computed on each access from the enum IDs. They serve as dictionary
        /// keys, so the calmed and plain variants must stay distinct strings.
        /// </summary>
        private string PzdPosition { get { return DataObjectHelper.GetIdentifier(ProcDataId.PZD_2_Position); } }
        private string PzdPositionCalmed { get { return DataObjectHelper.GetIdentifier(ProcDataId.PZD_709_PositionCalmed); } }
        private string PrmEndPositionModeOpen { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_9_EndPositionOpenMode); } }
        private string PrmEndPositionModeClose { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_578_EndPositionCloseMode); } }
        private string PrmRotation { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_79_Rotation); } }
        private string PrmMwgPositionOpen { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_1559_MwgPositionOpen); } }
        private string PrmMwgPositionClose { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_1560_MwgPositionClose); } }
        private string PzdMwgAbsolutePosition { get { return DataObjectHelper.GetIdentifier(ProcDataId.PZD_410_MwgAbsolutePosition); } }
        private string PzdCalculatedStroke { get { return DataObjectHelper.GetIdentifier(ProcDataId.CalculatedStroke); } }

        private string PrmMaxStrokeAc2Tigron { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_2859_MaxStrokeU16); } }
        
		/// <summary>
		/// The 32-bit variants below are the PROFOX counterparts of the MWG position and stroke
		/// identifiers above.
		/// </summary>
		private string PrmMwgPositionOpen32Bit { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_5538_MwgPositionOpen_Pfx); } }
        private string PrmMwgPositionClose32Bit { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_5539_MwgPositionClose_Pfx); } }
        private string PzdMwgAbsolutePosition32Bit { get { return DataObjectHelper.GetIdentifier(ProcDataId.PZD_1954_MwgAbsolutePosition_32Bit); } }
        private string PzdCalculatedStroke32Bit { get { return DataObjectHelper.GetIdentifier(ProcDataId.CalculatedStroke32Bit); } }
        private string PrmMaxStrokeProfox { get { return DataObjectHelper.GetIdentifier(ParameterId.PRM_6256_MaxStrokeU32); } }
		
        private string PrmPositionEncoderSelection { get { return DataObjectHelper.GetIdentifier(ParameterId.PositionEncoderSelection); } }

        #endregion

        #region Fields

        /// <summary>
        /// Lazily built identifier-to-action map. It is null until DataObjectsWithAction is first
        /// read and is never rebuilt afterwards.
        /// </summary>
        private Dictionary<string, Action<string>> _dataObjectsWithAction;
        /// <summary>
        /// Null means not yet determined. While it is null or false, the map gets no position
        /// entry.
        /// </summary>
        private bool? _currentPositionAvailable;
        private EndPositionMode? _endPositionModeOpen;
        private EndPositionMode? _endPositionModeClose;

        private string _endPositionModeCloseString;
        private string _endPositionModeOpenString;

        #endregion

        #region Properties

        public PositionCalculator PositionCalculator { get; }

        /// <summary>
        /// Chooses the calculator's total increment range and default max stroke from the product
        /// type. Any product other than AC2, TIGRON or PROFOX leaves both null.
        /// </summary>
        public PositionViewModel(Alrinia.FX.App.CDT2.Ui.Device.ViewModels.PhysicalDeviceViewModel physicalDeviceViewModel) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;

            uint? incrementsTotalMax = null;
            uint? maxStrokeIncrements = null;
            switch (physicalDeviceViewModel.ProductType)
            {
                case ProductType.AC2:
                case ProductType.TIGRON:
                    incrementsTotalMax = 65536u;
                    maxStrokeIncrements = MaxStrokeTigronAc2;
                    break;
                case ProductType.PROFOX:
                    incrementsTotalMax = 16777216u;
                    maxStrokeIncrements = MaxStrokeProfox;
                    break;
            }
            PositionCalculator = new PositionCalculator(incrementsTotalMax, maxStrokeIncrements);
            
            // The end-position data objects are fetched once here. The update methods read their
            // DisplayName and current DisplayValue to build the display strings.
            EndPositionModeCloseDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                .GetRenlanix<DataObjectValueEnum>(PrmEndPositionModeClose);
            EndPositionModeOpenDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                .GetRenlanix<DataObjectValueEnum>(PrmEndPositionModeOpen);
        }

        /// <summary>
        /// On Ws01 the current position counts as available only if the encoder-selection read
        /// succeeds and returns exactly "2". Any error or other value gives false, and every other
        /// product type gives true.
        /// </summary>
        protected override async Task InitBeforeSubscriptionsAsync()
        {
            if (RenlanixService.DataDefinitionServiceRenlanix.ProductVariant.ProductType == ProductType.Ws01)
            {
                var response = await RenlanixService.ReadDataObjectAsync(PrmPositionEncoderSelection);
                CurrentPositionAvailable = !response.Error && response.Value == "2";
            }
            else
            {
                CurrentPositionAvailable = true;
            }
        }

        #endregion

        #region Data Objects

        /// <summary>
        /// Built on first access and cached. For example, if CurrentPositionAvailable is true and
        /// calmed torque data is supported, the calmed position key is added instead of the plain
        /// one. Identifiers must be unique, since Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected override Dictionary<string, Action<string>> DataObjectsWithAction
        {
            get
            {
                if (_dataObjectsWithAction != null)
                {
                    return _dataObjectsWithAction;
                }

                _dataObjectsWithAction = new Dictionary<string, Action<string>>
                {
                    {PrmRotation, UpdateRotation},
                    {PrmEndPositionModeOpen, UpdateEndPositionModeOpen},
                    {PrmEndPositionModeClose, UpdateEndPositionModeClose},
                };

                // Checks HasValue first, so a first read before initialization yields a map with
                // no position entry for the rest of the object's life.
                if (CurrentPositionAvailable.HasValue && CurrentPositionAvailable.Value)
                {
                    // Only one of the two position sources is subscribed. Both route to
                    // UpdatePosition, so the percentage value has the same scaling either way.
                    _dataObjectsWithAction.Add(DeviceInfoService.IsCalmedTorqueProcessDataForRCSupported ? PzdPositionCalmed : PzdPosition, UpdatePosition);
                }

                // The device-specific entries depend on the product type from the service's
                // product variant, not on the type the constructor switched on.
                switch (RenlanixService.DataDefinitionServiceRenlanix.ProductVariant.ProductType)
                {
                    case ProductType.AC2:
                    case ProductType.TIGRON:
                        _dataObjectsWithAction.Add(PrmMaxStrokeAc2Tigron, UpdateMaxAllowedStroke);
                        _dataObjectsWithAction.Add(PrmMwgPositionOpen, UpdateMwgPositionOpen);
                        _dataObjectsWithAction.Add(PrmMwgPositionClose, UpdateMwgPositionClose);
                        _dataObjectsWithAction.Add(PzdMwgAbsolutePosition, UpdateCurrentMwgPosition);
                        break;
                    case ProductType.PROFOX:

						 // The lookup uses the same parameter ID as PrmMaxStrokeProfox. A null
						 // result means the repository has no such object.
						 var dataObject = _physicalDeviceViewModel.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix
                                          .GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6256_MaxStrokeU32));
						 // The parameter for maxStroke is only added when the device provides it.
						 
                        if (dataObject != null)
                        {
                            _dataObjectsWithAction.Add(PrmMaxStrokeProfox, UpdateMaxAllowedStroke);
                        }
                        
						// PROFOX uses the 32-bit MWG identifiers but shares the same update
						// methods as AC2/TIGRON.
						_dataObjectsWithAction.Add(PrmMwgPositionOpen32Bit, UpdateMwgPositionOpen);
                        _dataObjectsWithAction.Add(PrmMwgPositionClose32Bit, UpdateMwgPositionClose);
                        _dataObjectsWithAction.Add(PzdMwgAbsolutePosition32Bit, UpdateCurrentMwgPosition);
                        break;
                }

                return _dataObjectsWithAction;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setter notifies only on an actual change, so repeated identical assignments raise no
        /// PropertyChanged.
        /// </summary>
        public bool? CurrentPositionAvailable
        {
            get => _currentPositionAvailable;
            private set
            {
                if (value == _currentPositionAvailable)
                {
                    return;
                }
                _currentPositionAvailable = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Parsed enum of the open end-position mode. It is null when the raw string does not
        /// convert.
        /// </summary>
        public EndPositionMode? EndPositionModeOpen
        {
            get => _endPositionModeOpen;
            private set
            {
                if (value == _endPositionModeOpen)
                {
                    return;
                }
                _endPositionModeOpen = value;
                this.RaisePropertyChanged();
               
            }
        }

        public EndPositionMode? EndPositionModeClose
        {
            get => _endPositionModeClose;
            private set
            {
                if (value == _endPositionModeClose)
                {
                    return;
                }
                _endPositionModeClose = value;
                this.RaisePropertyChanged();
               
            }
        }

        /// <summary>
        /// Read-only after construction. The display strings depend on these objects holding
        /// current values.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> EndPositionModeCloseDataObject { get; }
        public DataObjectRenlanix<DataObjectValueEnum> EndPositionModeOpenDataObject    { get; }

        /// <summary>
        /// Display text such as the localized label, the parameter's display name and its display
        /// value. It is set only by UpdateEndPositionModeClose.
        /// </summary>
        public string EndPositionModeCloseString
        {
            get => _endPositionModeCloseString;
            private set
            {
                if (value == _endPositionModeCloseString) return;
                _endPositionModeCloseString = value;
                this.RaisePropertyChanged();
            }
        }

        public string EndPositionModeOpenString
        {
            get => _endPositionModeOpenString;
            private set
            {
                if (value == _endPositionModeOpenString) return;
                _endPositionModeOpenString = value;
                this.RaisePropertyChanged();
            }
        }

        #endregion

        #region Private Update Functions

        private void UpdateEndPositionModeClose(string responseValue)
        {
            // The enum comes from responseValue, but the string below takes its value text from
            // the data object rather than from responseValue.
            EndPositionModeClose = DataObjectRawValueParser<EndPositionMode?>.ConvertIntStringToEnum(responseValue);
            EndPositionModeCloseString = $"{LocalizationService.Instance.GetDataObjectText("DIS_12")} {EndPositionModeCloseDataObject.DisplayName}: {EndPositionModeCloseDataObject.Value.DisplayValue}";
        }
        
        private void UpdateEndPositionModeOpen(string responseValue)
        {
            EndPositionModeOpen = DataObjectRawValueParser<EndPositionMode?>.ConvertIntStringToEnum(responseValue);
            EndPositionModeOpenString = $"{LocalizationService.Instance.GetDataObjectText("DIS_12")} {EndPositionModeOpenDataObject.DisplayName}: {EndPositionModeOpenDataObject.Value.DisplayValue}";
        }

        /// <summary>
        /// Overwrites the default stroke set in the constructor with the value the device reports.
        /// </summary>
        private void UpdateMaxAllowedStroke(string responseValue)
        {
            PositionCalculator.Inputs.MaxStrokeIncrements = responseValue.ConvertUintStringToNullableUint();
        }

        /// <summary>
        /// Stores the rotation and re-derives the effective open/close increments from the stored
        /// originals. Clockwise keeps them as they are; CounterClockwise swaps them. With any other
        /// value, the effective increments are left unchanged.
        /// </summary>
        private void UpdateRotation(string responseValue)
        {
            var rotation = DataObjectRawValueParser<Rotation>.ConvertIntStringToEnum(responseValue);
            
            PositionCalculator.Inputs.Rotation = rotation;
            switch (rotation)
            {
                case Rotation.Clockwise:
                    // Reading the originals, not the current effective values, makes repeated
                    // rotation updates idempotent instead of swapping back and forth.
                    PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsOpen;
                    PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsClose;
                    break;
                case Rotation.CounterClockwise:
                    PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsClose;
                    PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsOpen;
                    break;
            }
        }

        private void UpdateCurrentMwgPosition(string responseValue)
        {
            // Feeds the calculator the live MWG position in increments.
            PositionCalculator.Inputs.IncrementsActual = responseValue.ConvertUintStringToNullableUint();
        }

        /// <summary>
        /// Always records the original close value. Where it lands depends on the rotation already
        /// known: Clockwise updates the effective close, and CounterClockwise updates the effective
        /// open. If the rotation is not yet known, only the original is stored, and a later
        /// UpdateRotation maps it.
        /// </summary>
        private void UpdateMwgPositionClose(string responseValue)
        {
            var incrementsClose = responseValue.ConvertUintStringToNullableUint();
            PositionCalculator.Inputs.OriginalIncrementsClose = incrementsClose;

            switch (PositionCalculator.Inputs.Rotation)
            {
                case Rotation.Clockwise:
                    PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsClose;
                    break;
                case Rotation.CounterClockwise:
                    PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsClose;
                    break;
            }
        }

        /// <summary>
        /// Mirror of UpdateMwgPositionClose. Under CounterClockwise the open value becomes the
        /// effective close.
        /// </summary>
        private void UpdateMwgPositionOpen(string responseValue)
        {
            var incrementsOpen = responseValue.ConvertUintStringToNullableUint();
            PositionCalculator.Inputs.OriginalIncrementsOpen = incrementsOpen;

            switch (PositionCalculator.Inputs.Rotation)
            {
                case Rotation.Clockwise:
                    PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsOpen;
                    break;
                case Rotation.CounterClockwise:
                    PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsOpen;
                    break;
            }
        }

        /// <summary>
        /// The device sends the position in tenths of a percent, so "537" becomes 53.7. Text that
        /// is not a valid ushort, such as negative, above 65535 or non-numeric, clears the value to
        /// null instead of keeping a stale one.
        /// </summary>
        private void UpdatePosition(string responseValue)
        {
            if(ushort.TryParse(responseValue, out var positionReceived))
            {
                PositionCalculator.Inputs.ActualControlPercentagePosition = Convert.ToDouble(positionReceived) / 10;
            }
            else
            {
                PositionCalculator.Inputs.ActualControlPercentagePosition = null;
            }
        }

        #endregion
    }
}
