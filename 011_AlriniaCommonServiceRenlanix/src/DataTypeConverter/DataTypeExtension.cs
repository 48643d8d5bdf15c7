using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Base class for all converters that handle different data types.  
    /// </summary>
    public abstract class DataTypeExtension
    {
        #region ConverterBase<T> Interface + Affected methods
        /// <summary>
        /// Null and short arrays are handled per type: some overrides return an empty string, some
        /// pad with zeros, some throw.
        /// </summary>
        public abstract string ConvertToString(byte[] rawValue);
        /// <summary>
        /// Invalid text throws, but each type picks its own exception, so callers cannot rely on a
        /// single exception type.
        /// </summary>
        public abstract byte[] ConvertToByteArray(string value);
        #endregion

        /// <summary>
        ///     A description of the conversion.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        ///     Size of DataObject property on protocol when communicating with actuator
        /// </summary>
        public abstract uint ProtocolSize { get; }

        /// <summary>
        ///     Size of DataFormat property in bin file
        /// </summary>
        public abstract uint BinFileSize { get; }

        /// <summary>
        ///     Specifies the concrete data type.
        /// </summary>
        public abstract DataTypeRenlanix DataTypeRenlanix { get; }
    }
}
