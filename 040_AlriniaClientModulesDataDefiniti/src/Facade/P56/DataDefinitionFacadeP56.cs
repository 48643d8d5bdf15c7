using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56
{
    /// <inheritdoc />
    /// <summary>
    /// Betätigungsantrieb mit Profibus Interface P56.1 (Standard Communication)
    /// und P56.2 (Extended Communication).
    /// </summary>
    public class DataDefinitionFacadeP56 : RenlanixDataDefinitionFacade
    {
        #region Indications
        /// <summary>
        /// LED 1 configuration. Per Multiwrite of Parameter 160 for "IndicationStatusLed1Prm", 557 for "IndicationStatusLed2Prm",
        /// 561 for "IndicationStatusLed3Prm", 565 for "IndicationStatusLed4Prm"
        /// and 569 for "IndicationStatusLed5Prm"
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed1Prm { get; }

        /// <summary>
        /// LED 2 configuration. Per Multiwrite of Parameter 160 for "IndicationStatusLed1Prm", 557 for "IndicationStatusLed2Prm",
        /// 561 for "IndicationStatusLed3Prm", 565 for "IndicationStatusLed4Prm"
        /// and 569 for "IndicationStatusLed5Prm"
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed2Prm { get; }

        /// <summary>
        /// LED 3 configuration. Per Multiwrite of Parameter 160 for "IndicationStatusLed1Prm", 557 for "IndicationStatusLed2Prm",
        /// 561 for "IndicationStatusLed3Prm", 565 for "IndicationStatusLed4Prm"
        /// and 569 for "IndicationStatusLed5Prm"
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed3Prm { get; }

        /// <summary>
        /// LED 4 configuration. Per Multiwrite of Parameter 160 for "IndicationStatusLed1Prm", 557 for "IndicationStatusLed2Prm",
        /// 561 for "IndicationStatusLed3Prm", 565 for "IndicationStatusLed4Prm"
        /// and 569 for "IndicationStatusLed5Prm"
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed4Prm { get; }

        /// <summary>
        /// LED 5 configuration. Per Multiwrite of Parameter 160 for "IndicationStatusLed1Prm", 557 for "IndicationStatusLed2Prm",
        /// 561 for "IndicationStatusLed3Prm", 565 for "IndicationStatusLed4Prm"
        /// and 569 for "IndicationStatusLed5Prm"
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed5Prm { get; }

        /// <summary>
        /// Led color configuration switch between left and right.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> LedColorConfigurationPrm { get; }

        /// <summary>
        /// Color of Led 1 is configurable.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed1Prm { get; }

        /// <summary>
        /// Color of Led 2 is configurable.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed2Prm { get; }

        /// <summary>
        /// Color of Led 3 is configurable.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed3Prm { get; }

        /// <summary>
        /// Color of Led 4 is configurable.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed4Prm { get; }

        /// <summary>
        /// Color of Led 5 is configurable.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed5Prm { get; }
        #endregion

        #region Overridden Endpositions

        /// <summary>
        /// Absolute value endposition OPEN given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 1559
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionOpenPrm { get; }

        /// <summary>
        /// Absolute value endposition CLOSED given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 1560
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionClosePrm { get; }

        /// <summary>
        /// Actual value position absolute given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 410
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionCurrentPositionPzd { get; }

        #endregion

        #region PZD

        /// <summary>
        /// SD-Card inserted
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> SdCardAvailablePzd { get; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DataDefinitionFacadeP56"/> class.
        /// </summary>
        /// <param name="dataDefinitionService">The data definition service.</param>
        public DataDefinitionFacadeP56(DataDefinitionServiceRenlanix dataDefinitionService)
            : base(dataDefinitionService)
        {
            // The base constructor has already run by this point. If it reads any overridden
            // end-position property, it sees null, because these auto-property overrides are only
            // assigned below.
            IndicationStatusLed1Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_160_IndicatorLed1));
            IndicationStatusLed2Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_557_IndicatorLed2));
            IndicationStatusLed3Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_561_IndicatorLed3));
            IndicationStatusLed4Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_565_IndicatorLed4));
            IndicationStatusLed5Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_569_IndicatorLed5));
            // Read together with the five ColorLedN objects below. The LED colour set-up is split
            // between this switch and one colour value per lamp.
            LedColorConfigurationPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2267_LedColorConfiguration));
            // LED colours come from parameters 4136 to 4140, numbered consecutively for lamps 1 to
            // 5. This differs from the status parameters (160, 557, 561, 565, 569), which do not
            // follow a fixed step.
            ColorLed1Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1));
            ColorLed2Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4137_IndicatorLedColor2));
            ColorLed3Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3));
            ColorLed4Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4139_IndicatorLedColor4));
            ColorLed5Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4140_IndicatorLedColor5));

            // These three lines fill the overridden end-position properties for this interface
            // variant. The open and close parameters (1559, 1560) and the current-position value
            // (410) must share one scaling, because they are shown and compared as values on the
            // same axis.
            AbsoluteValueEndpositionOpenPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_1559_MwgPositionOpen));
            AbsoluteValueEndpositionClosePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_1560_MwgPositionClose));
            // The current position comes from process data (the ProcDataId table), not from the
            // parameter table. It changes at run time, whereas the other objects here are
            // settings.
            AbsoluteValueEndpositionCurrentPositionPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_410_MwgAbsolutePosition));
            // Process-data flag for memory-card presence, typed as a boolean object.
            SdCardAvailablePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_612_SDCard_Available));

            // Replaces the base MaxStrokePrm with the 16-bit parameter 2859, with no null check.
            // If the repository returns nothing for this identifier, the property ends up null.
            // The P178 variant reads the 32-bit parameter 6256 instead and keeps the base value in
            // that case.
            MaxStrokePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2859_MaxStrokeU16));
        }
    }
}
