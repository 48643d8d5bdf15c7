/*
 * Gives callers a fixed set of P173 parameter and process-data objects as typed properties. The
 * constructor first hands the service to the base facade and then resolves every property once.
 * For each property, DataObjectHelper.GetIdentifier turns an enum id into an identifier, and the
 * service's DataObjectRepositoryRenlanix looks it up with the value type the property expects.
 * Enum-valued objects cover LED indication, LED colours and safety digital inputs, while scaled
 * objects cover end positions, stroke and torque. No property is re-resolved later in this class,
 * so each keeps what the repository returned at construction.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P173
{
    /// <summary>
	/// Facade class for DataDefinition P173.
	/// </summary>
    public class DataDefinitionFacadeP173 : RenlanixDataDefinitionFacade
    {        
        /// <summary>
        /// Holds the same service instance that the base facade receives in the constructor.
        /// </summary>
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;

        /// <summary>
        /// The colour properties have private setters, so code inside this class could reassign
        /// them after construction, unlike the get-only properties further down. Only the
        /// constructor sets them here.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed5Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed4Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed3Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed2Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorLed1Prm { get; private set; }
        /// <summary>
        /// A second colour set for LEDs 1 to 5. The constructor shows which identifier each one
        /// resolves to.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorDortaNixLed5Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorDortaNixLed4Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorDortaNixLed3Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorDortaNixLed2Prm { get; private set; }
        public DataObjectRenlanix<DataObjectValueEnum> ColorDortaNixLed1Prm { get; private set; }

        /// <summary>
        /// Get-only, so it is assigned once in the constructor and stays fixed for the life of the
        /// facade.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> LedColorConfigurationPrm { get; }

        /// <summary>
        /// The indication setting for each of the five LEDs, read as an enumerated value.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed5Prm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed4Prm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed3Prm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed2Prm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IndicationStatusLed1Prm { get; }

        /// <summary>
        /// These override base-facade properties, so base code that reads the end positions gets
        /// these P173 objects.
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionOpenPrm { get; }
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionClosePrm { get; }
        /// <summary>
        /// This is resolved from a ProcDataId, not a ParameterId, so it is process data rather than
        /// a parameter.
        /// </summary>
        public override DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionCurrentPositionPzd { get; }

        /// <summary>
        /// A scaled value resolved from the ESD torque switch-off parameter.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueEsd { get; }

        /// <summary>
        /// Enumerated settings for safety digital inputs 1 to 4, resolved from four consecutive
        /// parameter ids, 6285 to 6288.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput01Safety { get; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput02Safety { get; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput03Safety { get; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput04Safety { get; }        

        /// <summary>
        /// Initializes a new instance of the <see cref="DataDefinitionFacadeP173" /> class.
        /// </summary>
        /// <param name="dataDefinitionService">The data definition service.</param>
        public DataDefinitionFacadeP173(DataDefinitionServiceRenlanix dataDefinitionService)
            : base(dataDefinitionService)
        {
            // The base constructor has already run with the same service, so base initialisation
            // finishes before any property here is set.
            _dataDefinitionService = dataDefinitionService;            

            // Each lookup takes two steps. GetIdentifier turns the enum id into a repository
            // identifier, and GetRenlanix<T> fetches the object typed as T, so T must match the
            // property's value kind: Enum here, and Scaled for positions, stroke and torque.
            IndicationStatusLed1Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_160_IndicatorLed1));
            IndicationStatusLed2Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_557_IndicatorLed2));
            IndicationStatusLed3Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_561_IndicatorLed3));
            IndicationStatusLed4Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_565_IndicatorLed4));
            IndicationStatusLed5Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_569_IndicatorLed5));

            LedColorConfigurationPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2267_LedColorConfiguration));

            ColorLed1Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1));
            // The LED number in a property name does not always match the number in its parameter
            // name. ColorLed2Prm reads IndicatorLedColor4_RGB, ColorLed4Prm reads
            // IndicatorLedColor2_RGB, and ColorLed5Prm reads IndicatorLedColor1_RGB.
            ColorLed2Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5390_IndicatorLedColor4_RGB));
            ColorLed3Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3));
            ColorLed4Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5392_IndicatorLedColor2_RGB));
            ColorLed5Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5393_IndicatorLedColor1_RGB));
            
            // The DortaNix ids count down as the LED number rises, from 5798 for LED1 to 5795 for
            // LED4, and alternate between DuoLed and RYB variants.
            ColorDortaNixLed1Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5798_IndicatorLedColor5_DuoLed));
            ColorDortaNixLed2Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5797_IndicatorLedColor4_RYB));
            ColorDortaNixLed3Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5796_IndicatorLedColor3_DuoLed));
            ColorDortaNixLed4Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5795_IndicatorLedColor2_RYB));
            // This uses the same identifier as ColorLed5Prm, PRM_5393, so both properties refer to
            // whatever the repository returns for that parameter.
            ColorDortaNixLed5Prm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_5393_IndicatorLedColor1_RGB));

            AbsoluteValueEndpositionOpenPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_1559_MwgPositionOpen));
            AbsoluteValueEndpositionClosePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_1560_MwgPositionClose));
            AbsoluteValueEndpositionCurrentPositionPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_410_MwgAbsolutePosition));
            // MaxStrokePrm is not declared in this class, so it comes from the base facade and
            // must be settable from this constructor.
            MaxStrokePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2859_MaxStrokeU16));

            // The torque value is read as a scaled object, the same value kind as the position
            // properties above.
            TrippingTorqueEsd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6299_TORQUE_SWITCHOFF_ESD));

            // The safety inputs are read as enumerated values, matching the type argument of their
            // properties.
            DigitalInput01Safety = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6285_DI01));
            DigitalInput02Safety = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6286_DI02));
            DigitalInput03Safety = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6287_DI03));
            DigitalInput04Safety = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6288_DI04));
        }
    }
}
