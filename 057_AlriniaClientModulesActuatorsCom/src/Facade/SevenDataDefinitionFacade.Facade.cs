/*
 * Collects typed handles to an actuator's data objects, so callers can read position, torque, LED,
 * end-position, user-level and identification values through named properties instead of numeric
 * ids. The constructor takes each handle from the repository of the given
 * DataDefinitionServiceRenlanix by id and DataObjectType. It then calls two helper methods that
 * fill the user-authorization group and the identification group. Each handle is looked up once,
 * during construction, and the class makes no lookups after that. The current user level is
 * requested as a SETTING, and every other handle is requested as a STATE.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade
{
    /// <summary>
    /// Has no explicit base call, so the parameterless constructor of DataDefinitionFacade runs
    /// before any lookup here; ControlSerialNumber and ControlOrderNumber are provided to the base
    /// through overrides.
    /// </summary>
    public class SevenDataDefinitionFacade : DataDefinitionFacade
    {
        /// <summary>
        /// Resolved from id 6167 with STATE, the same arguments used for EndPositionCloseSeating,
        /// so the two properties come from identical lookups.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> EndpositionCloseType { get; }

        public DataObjectRenlanix<DataObjectValueEnum> EndpositionOpenType { get; }

        public DataObjectRenlanix<DataObjectValueEnum> Led1Status { get; }

        public DataObjectRenlanix<DataObjectValueEnum> Led2Status { get; }

        public DataObjectRenlanix<DataObjectValueEnum> Led3Status { get; }

        public DataObjectRenlanix<DataObjectValueEnum> Led4Status { get; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueMax { get; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueClose { get; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueOpen { get; }

        public DataObjectRenlanix<DataObjectValueScaled> NominalTorque { get; }

        public DataObjectRenlanix<DataObjectValueScaled> CurrentPosition { get; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionOpenReached { get; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionCloseReached { get; }

        public DataObjectRenlanix<DataObjectValueEnum> OperationMode { get; }

        /// <summary>
        /// Unlike the neighbouring status handles this one has a setter, so code outside the class
        /// can replace the data object after construction; the constructor only sets its first
        /// value.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> CurrentTorque { get; set; }

        public DataObjectRenlanix<DataObjectValueEnum> EndPositionOpenSeating { get; }

        public DataObjectRenlanix<DataObjectValueEnum> EndPositionCloseSeating { get; }

        public DataObjectRenlanix<DataObjectValueEnum> ValveClosingDirection { get; }

        /// <summary>
        /// Settable because it is assigned in InitFacadeUserAuthorization and not in the
        /// constructor body, and a get-only auto-property can only be assigned in a constructor or
        /// initializer; the same holds for the time-lock and identification properties below.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> UserCurrentLevel { get; set; }

        /// <summary>
        /// Time locks exist for levels 2 through 13 only; no property covers level 1.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> UserLevel2TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel3TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel4TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel5TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel6TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel7TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel8TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel9TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel10TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel11TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel12TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> UserLevel13TimeLock { get; set; }

        public DataObjectRenlanix<DataObjectValueString> AnlagenKennZeichen { get; set; }

        public DataObjectRenlanix<DataObjectValueString> SerialNumber { get; set; }

        public DataObjectRenlanix<DataObjectValueString> OrderNumber { get; set; }

        /// <summary>
        /// Typed only as DataObject because it comes from the non-generic Get; its id 5805 is the
        /// same one that SerialNumber later requests as a DataObjectValueString.
        /// </summary>
        public override DataObject ControlSerialNumber { get; }

        /// <summary>
        /// Built the same way as ControlSerialNumber, and shares id 5800 with OrderNumber.
        /// </summary>
        public override DataObject ControlOrderNumber { get; }

        public DataObjectRenlanix<DataObjectValueScaled> SetEndPositionCloseEnabledPrm { get; }

        public DataObjectRenlanix<DataObjectValueScaled> SetEndPositionOpenEnabledPrm { get; }

        public DataObjectRenlanix<DataObjectValueBool> SevenActuatorStatus { get; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionAdjustmentRangeValid { get; }

        public SevenDataDefinitionFacade(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            // The generic argument fixes the value wrapper type of the returned handle, so readers
            // of CurrentPosition get a DataObjectValueScaled without casting.
            CurrentPosition = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5844, DataObjectType.STATE);
            EndPositionOpenReached = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(6070, DataObjectType.STATE);
            EndPositionCloseReached = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(6069, DataObjectType.STATE);
            OperationMode = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6251, DataObjectType.STATE);
            //Device Status
            NominalTorque = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5802, DataObjectType.STATE);
            TrippingTorqueOpen = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5899, DataObjectType.STATE);
            TrippingTorqueClose = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5898, DataObjectType.STATE);
            CurrentTorque = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5847, DataObjectType.STATE);
            TrippingTorqueMax = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(5897, DataObjectType.STATE);
            // The four LED ids are consecutive, with LED n at 6246 + n (LED1 → 6247, LED4 → 6250),
            // and OperationMode takes the next id, 6251.
            Led1Status = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6247, DataObjectType.STATE);
            Led2Status = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6248, DataObjectType.STATE);
            Led3Status = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6249, DataObjectType.STATE);
            Led4Status = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6250, DataObjectType.STATE);
            // Ids 6168 and 6167 are each fetched twice, here and for the two Seating properties
            // just below, with the same type and category; changing one id without the other makes
            // what are now identical lookups differ.
            EndpositionOpenType =   dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6168, DataObjectType.STATE);
            EndpositionCloseType = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6167, DataObjectType.STATE);
            EndPositionOpenSeating = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6168, DataObjectType.STATE);
            EndPositionCloseSeating = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6167, DataObjectType.STATE);
            ValveClosingDirection = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(6166, DataObjectType.STATE);


            // The non-generic Get returns a plain DataObject, which the overridden base properties
            // require; InitFacadeActuatorIdent requests the same ids again as string handles.
            ControlSerialNumber = dataDefinitionService.DataObjectRepositoryRenlanix.Get(5805, DataObjectType.STATE);
            ControlOrderNumber = dataDefinitionService.DataObjectRepositoryRenlanix.Get(5800, DataObjectType.STATE);

            SetEndPositionCloseEnabledPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(4847, DataObjectType.STATE);
            SetEndPositionOpenEnabledPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(4852, DataObjectType.STATE);

            SevenActuatorStatus = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(6520, DataObjectType.STATE);
            EndPositionAdjustmentRangeValid = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(6521, DataObjectType.STATE);


            // These helpers run last and only assign settable properties, and no earlier lookup
            // reads what they set, so moving them before the lookups above would change no value.
            InitFacadeUserAuthorization(dataDefinitionService);

            InitFacadeActuatorIdent(dataDefinitionService);
        }

        private void InitFacadeUserAuthorization(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            // The current user level is the only value here fetched with GetRenlanix and typed as a
            // SETTING; every other member is read through Get as a STATE.
            UserCurrentLevel =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(2098, DataObjectType.SETTING);
            // Ids run consecutively from level 2, with level n at 6361 + n, so level 2 → 6363 and
            // level 13 → 6374.
            UserLevel2TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6363, DataObjectType.STATE);
            UserLevel3TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6364, DataObjectType.STATE);
            UserLevel4TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6365, DataObjectType.STATE);
            UserLevel5TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6366, DataObjectType.STATE);
            UserLevel6TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6367, DataObjectType.STATE);
            UserLevel7TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6368, DataObjectType.STATE);
            UserLevel8TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6369, DataObjectType.STATE);
            UserLevel9TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6370, DataObjectType.STATE);
            UserLevel10TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6371, DataObjectType.STATE);
            UserLevel11TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6372, DataObjectType.STATE);
            UserLevel12TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6373, DataObjectType.STATE);
            UserLevel13TimeLock = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(6374, DataObjectType.STATE);
        }

        private void InitFacadeActuatorIdent(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            // Identification strings; 5805 and 5800 are the ids behind ControlSerialNumber and
            // ControlOrderNumber, which the constructor fetched earlier with the untyped Get.
            AnlagenKennZeichen = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(6017, DataObjectType.STATE);
            SerialNumber = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(5805, DataObjectType.STATE);
            OrderNumber = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(5800, DataObjectType.STATE);
        }
    }
}
