/*
 * Backs a dialog that edits the tripping torque and its minimum and maximum for both motor
 * directions, with one child view model per direction. When the view loads, one set of six
 * parameter ids is picked: the precise ones if the device knows all of them, the default ones
 * otherwise. The close child is then initialised, followed by the open child; a failed read shows
 * a warning and cancels the window. OK writes the close values, then the open values, collects
 * error text from both, may report the outcome, and closes. Closing the view disposes both
 * children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class SetTrippingTorqueViewModel : BaseWindowViewModel, IDisposable
    {
        /// <summary>
        /// None has no entry in either map below, so only the other six values can be looked up in
        /// the dictionary returned by GetRelevantDataObjects.
        /// </summary>
        public enum TorqueType
        {
            None,
            Close,
            CloseMin,
            CloseMax,
            Open,
            OpenMin,
            OpenMax
        }

        /// <summary>
        /// Used only when all six of these ids exist in the repository; entries from the two maps
        /// are never mixed.
        /// </summary>
        private static readonly Dictionary<TorqueType, ParameterId> _morePreciseParameterIds = new Dictionary<TorqueType, ParameterId>
        {
            { TorqueType.Close, ParameterId.PRM_5768_TrippingTorqueClosePrecise },
            { TorqueType.CloseMin, ParameterId.PRM_5771_TrippingTorqueCloseMinPrecise },
            { TorqueType.CloseMax, ParameterId.PRM_5772_TrippingTorqueCloseMaxPrecise },
            { TorqueType.Open, ParameterId.PRM_5767_TrippingTorqueOpenPrecise },
            { TorqueType.OpenMin, ParameterId.PRM_5769_TrippingTorqueOpenMinPrecise },
            { TorqueType.OpenMax, ParameterId.PRM_5770_TrippingTorqueOpenMaxPrecise },
        };
        private static readonly Dictionary<TorqueType, ParameterId> _defaultParameterIds = new Dictionary<TorqueType, ParameterId>
        {
            { TorqueType.Close, ParameterId.PRM_2041_TrippingTorqueLimitNmClose },
            { TorqueType.CloseMin, ParameterId.PRM_2180_TrippingTorqueCloseMin },
            { TorqueType.CloseMax, ParameterId.PRM_2181_TrippingTorqueCloseMax },
            { TorqueType.Open, ParameterId.PRM_2036_TrippingTorqueLimitNmOpen },
            { TorqueType.OpenMin, ParameterId.PRM_2178_TrippingTorqueOpenMin },
            { TorqueType.OpenMax, ParameterId.PRM_2179_TrippingTorqueOpenMax },
        };

        public ObservableCollectionEx<TrippingTorqueViewModel> TrippingTorqueVMs { get; }
        /// <summary>
        /// Setting the selection also recomputes Title; SetTitle reads the new value's properties,
        /// so the value must not be null.
        /// </summary>
        public TrippingTorqueViewModel SelectedTrippingTorqueVm
        {
            get => _selectedTrippingTorqueVm;
            set
            {
                Set(ref _selectedTrippingTorqueVm, value);
                SetTitle(value);
            }
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        /// <summary>
        /// Without an RenlanixService this constructor leaves _renlanixService null; CloseOK then
        /// writes but shows no result message.
        /// </summary>
        public SetTrippingTorqueViewModel(DataDefinitionServiceRenlanix dataDefinitionService,
            MotorDirection motorDirection = MotorDirection.Open)
        {
            _dataDefinitionService = dataDefinitionService;
            TrippingTorqueVMs = new ObservableCollectionEx<TrippingTorqueViewModel>();

            // Both children get the data definition service now; the RenlanixService reaches them
            // later through Init.
            _openVm = new TrippingTorqueViewModel("T_DrvCommand_OPEN_878", dataDefinitionService, MotorDirection.Open);
            TrippingTorqueVMs.Add(_openVm);
            _closeVm = new TrippingTorqueViewModel("T_DrvCommand_CLOSED_879", dataDefinitionService, MotorDirection.Close);
            TrippingTorqueVMs.Add(_closeVm);

            // Any direction other than Close selects the open child.
            SelectedTrippingTorqueVm = motorDirection == MotorDirection.Close ? _closeVm : _openVm;
        }

        /// <summary>
        /// The chained constructor runs first, so _renlanixService is set only after both children
        /// exist.
        /// </summary>
        public SetTrippingTorqueViewModel(RenlanixService renlanixService,
            MotorDirection motorDirection = MotorDirection.Open) : this(renlanixService.DataDefinitionServiceRenlanix, motorDirection)
        {
            _renlanixService = renlanixService;
        }

        /// <summary>
        /// Also called from OnViewClosed.
        /// </summary>
        public void Dispose()
        {
            _openVm?.Dispose();
            _closeVm?.Dispose();
        }

        /// <summary>
        /// Static so the parameter choice can be made without a dialog instance. Example: if
        /// PRM_5770 alone is missing from the repository, all six default ids are returned.
        /// </summary>
        public static Dictionary<TorqueType, ParameterId> GetRelevantDataObjects(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            var parameterIds = _defaultParameterIds;

            if (_morePreciseParameterIds.Values.All(x => dataDefinitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(x)) != null))
            {
                parameterIds = _morePreciseParameterIds;
            }

            return parameterIds;
        }

        /// <summary>
        /// IsBusy covers both reads. Close is initialised before open, and &amp;= still awaits the
        /// open Init when close failed, so both reads run before the result is checked.
        /// _renlanixService is null here when the view model was built from the data definition
        /// constructor.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            IsBusy = true;

            var paramDict = GetRelevantDataObjects(_dataDefinitionService);
            var isValid = await _closeVm.Init(_renlanixService, paramDict[TorqueType.Close], paramDict[TorqueType.CloseMin], paramDict[TorqueType.CloseMax], View);
            isValid &= await _openVm.Init(_renlanixService, paramDict[TorqueType.Open], paramDict[TorqueType.OpenMin], paramDict[TorqueType.OpenMax], View);

            if (!isValid)
            {
                MessageBoxEx.Show(View, SoftwareTexts.T_SetTrippingTorqueViewModel_AnErrorOccurredDuringReadingParameter, SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                CloseCancel();
                return;
            }

            IsBusy = false;
        }

        /// <summary>
        /// Each WriteChanges returns whether the direction changed, whether its value changed, and
        /// whether an error stopped the write, and it appends messages to the shared builder. An
        /// error from close skips the open write and keeps the window open. An error from open also
        /// keeps the window open, after close has already been written.
        /// </summary>
        protected override async void CloseOK()
        {
            IsBusy = true;

            var errorSb = new StringBuilder();
            var (closeChanged, closeValueChanged, closeError) = await _closeVm.WriteChanges(errorSb);
            if (closeError)
            {
                IsBusy = false;
                return;
            }

            var (openChanged, openValueChanged, openError) = await _openVm.WriteChanges(errorSb);
            if (openError)
            {
                IsBusy = false;
                return;
            }

            IsBusy = false;

            // Example: close changed with its value changed and open unchanged gives true and the
            // success message. Open changed with its value unchanged gives false and the collected
            // error text.
            if (closeChanged || openChanged)
            {
                // True only when every direction that changed also had its value changed.
                var allValuesChanged = (!closeChanged || closeValueChanged) && (!openChanged || openValueChanged);
                if (_renlanixService != null)
                {
                    if (!allValuesChanged)
                    {
                        // Both inserts go to index 0, so the header comes first, then a blank
                        // line, then the collected error text.
                        errorSb.Insert(0, "\n\n");
                        errorSb.Insert(0, SoftwareTexts.T_SetTrippingTorqueViewModel_AnErrorOccurredDuringWritingFollowingParamter);
                        MessageBoxEx.Show(View, errorSb.ToString(), "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        MessageBoxEx.Show(View, SoftwareTexts.T_SetTrippingTorqueViewModel_AllParameterWrittenSuccessfully, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }

            // Reached when neither write reported an error, whether or not anything changed.
            base.CloseOK();
        }

        protected override void OnViewClosed()
        {
            Dispose();
        }

        /// <summary>
        /// Picks the short text of the close or open tripping-torque menu entry, in the text
        /// variant mapped from the selected child's device ident type.
        /// </summary>
        private void SetTitle(TrippingTorqueViewModel value)
        {
            var alternativeTextType = value.DeviceIdentType.MapToProductType().MapToAlternativeTextType();
            Title = value.MotorDirection == MotorDirection.Close
                ? LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetIdentifier(MenuId.DIS_88_TrippingTorqueClose), TextType.Short,
                    alternativeTextType)
                : LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetIdentifier(MenuId.DIS_89_TrippingTorqueOpen), TextType.Short,
                    alternativeTextType);
        }

        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        private readonly RenlanixService _renlanixService;
        private readonly TrippingTorqueViewModel _openVm;
        private readonly TrippingTorqueViewModel _closeVm;
        private TrippingTorqueViewModel _selectedTrippingTorqueVm;
        private string _title;
    }
}
