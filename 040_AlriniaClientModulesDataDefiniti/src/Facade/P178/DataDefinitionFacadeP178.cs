/*
 * Binds this device variant's data objects, looked up by parameter or process-data identifier from
 * the service's Renlanix repository, onto facade properties. The base constructor runs first, and
 * then this constructor assigns its own objects. The virtual operation mode and the three
 * overridden endposition objects are stored as returned. The torque limits, live torque values and
 * maximum stroke replace the inherited objects only when the lookup returns non-null, so the base
 * facade's objects stay in place otherwise.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178
{
    /// <summary>
    /// Variant facade that adds a virtual operation mode and redefines endpositions, torque limits,
    /// live torque and maximum stroke with this variant's identifiers.
    /// </summary>
    public class DataDefinitionFacadeP178 : RenlanixDataDefinitionFacade
    {
        /// <summary>
        /// Shows the actual operation mode of the electric actuator.
        /// _MultiwriteIdentifier_: 5535
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> VirtualOperationModePrm { get; }

        #region Overridden Endpositions
        /// <summary>
        /// Absolute value endposition OPEN given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 5538
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionOpenPrm { get; }

        /// <summary>
        /// Absolute value endposition CLOSED given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 5539
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionClosePrm { get; }

        /// <summary>
        /// Actual value position absolute given as unsigned 32Bit.
        /// _MultiwriteIdentifier_: 1954
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionCurrentPositionPzd { get; }
        #endregion

        /// <summary>
        /// Because `base(dataDefinitionService)` finishes before this body, every assignment here
        /// takes precedence over what the base constructor set. During the base constructor, the
        /// overridden endposition getters still return null, since these backing fields are not yet
        /// assigned.
        /// </summary>
        public DataDefinitionFacadeP178(DataDefinitionServiceRenlanix dataDefinitionService)
            : base(dataDefinitionService)
        {
            // Assigned without a null check, so the repository's result is stored exactly as
            // returned.
            VirtualOperationModePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5535_VirtualSwitchPosition));

            //Endpositions
            AbsoluteValueEndpositionOpenPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5538_MwgPositionOpen_Pfx));
            // The get-only overrides keep their values in this class's own backing fields. Callers
            // reading through a base reference also get these 32-bit objects.
            AbsoluteValueEndpositionClosePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5539_MwgPositionClose_Pfx));
            // Unlike the two endpositions, the current position is read from process data rather
            // than from a parameter.
            AbsoluteValueEndpositionCurrentPositionPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_1954_MwgAbsolutePosition_32Bit));

            //Torquelimitations
            var tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5767_TrippingTorqueOpenPrecise));
            // A null result leaves the inherited TrippingTorqueOpenPrm untouched, giving a
            // fallback when the precise parameter is not in the repository.
            if (tmpDataObject != null) TrippingTorqueOpenPrm = tmpDataObject;

            // tmpDataObject is reused, so each null check must directly follow its own lookup.
            // Otherwise a previous result could be assigned to the wrong property.
            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5768_TrippingTorqueClosePrecise));
            if (tmpDataObject != null) TrippingTorqueClosePrm = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5769_TrippingTorqueOpenMinPrecise));
            // Minimum and maximum limits follow the same keep-on-null rule independently. A
            // repository may therefore end up with a mix of precise and inherited limits.
            if (tmpDataObject != null) TrippingTorqueOpenMinPrm = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5770_TrippingTorqueOpenMaxPrecise));
            if (tmpDataObject != null) TrippingTorqueOpenMaxPrm = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5771_TrippingTorqueCloseMinPrecise));
            if (tmpDataObject != null) TrippingTorqueCloseMinPrm = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5772_TrippingTorqueCloseMaxPrecise));
            if (tmpDataObject != null) TrippingTorqueCloseMaxPrm = tmpDataObject;

            //PZDs
            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_2075_TorqueNmOpenNewScale));
            // The live torque values come from process data and are replaced under the same
            // keep-on-null rule as the limits.
            if (tmpDataObject != null) CurrentTorqueOpenPzd = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_2076_TorqueNmCloseNewScale));
            if (tmpDataObject != null) CurrentTorqueClosePzd = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_2077_TorqueNmOpenCalmedNewScale));
            // Items 2077 and 2078 are bound to the limited variants of the open and close torque
            // properties.
            if (tmpDataObject != null) CurrentTorqueOpenLimitedPzd = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_2078_TorqueNmCloseCalmedNewScale));
            if (tmpDataObject != null) CurrentTorqueCloseLimitedPzd = tmpDataObject;

            tmpDataObject = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6256_MaxStrokeU32));
            // When the 32-bit maximum stroke parameter is missing, MaxStrokePrm keeps the object
            // set by the base constructor.
            if (tmpDataObject != null) MaxStrokePrm = tmpDataObject;
        }
    }
}
