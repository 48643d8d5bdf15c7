using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects
{
    public partial class DataObjectImatic
    {
        /// <summary>
        /// Takes address, access levels and fallback name from the parsed parameter. Missing or
        /// unparsable slot, index, struct index or linear address count as 0.
        /// </summary>
        protected DataObjectImatic(DataObjectValue value, ProductType productType, Parameter parameter)
            : base(value, parameter.Text, Base.DataObjectType.Parameter, productType,
                DataObjectFactoryImatic.GetParameterReadLevel(parameter), DataObjectFactoryImatic.GetParameterWriteLevel(parameter))
        {
            Parameter = parameter;
            Slot = DataObjectValueConverterByte.Instance.ToValue(parameter.Attributes.Slot) ?? 0;
            Index = DataObjectValueConverterByte.Instance.ToValue(parameter.Attributes.Index) ?? 0;
            StructIndex = DataObjectValueConverterByte.Instance.ToValue(parameter.Attributes.StructIndex) ?? 0;
            LinearAddress = uint.TryParse(parameter.Attributes.LinearAddress, NumberStyles.Integer, CultureInfo.InvariantCulture, out var address) ? address : 0;
        }
    }
}
