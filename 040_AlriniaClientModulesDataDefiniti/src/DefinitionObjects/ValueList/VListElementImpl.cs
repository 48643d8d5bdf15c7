/*
 * An immutable value list entry made of four 16-bit fields. Size tells ValueListElementFactoryBase
 * how many bytes one entry takes in the written value list.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    internal class VListElementImpl : IValueListElement
    {
        public static ushort Size => SizeOfVListElement;

        public ushort TextId { get; }

        public ushort Value { get; }

        public ushort RulsetId { get; }

        public ushort ControlSystemType { get; }

        public VListElementImpl(ushort textId, ushort value, ushort rulsetId, ushort controlSystemType)
        {
            TextId = textId;
            ControlSystemType = controlSystemType;
            RulsetId = rulsetId;
            Value = value;
        }

        /// <summary>
        /// The value is 8 because ValueListFileWriter writes four ushorts of 2 bytes each, in the
        /// order Value, TextId, RulsetId, ControlSystemType, which differs from the constructor's
        /// argument order.
        /// </summary>
        private const ushort SizeOfVListElement = 8;
    }
}
