using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia S40 values (text of up to 40 characters).
    /// </summary>
    public class S40DataTypeExtension : StringValueConverterBase
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public S40DataTypeExtension()
        {
            DataTypeRenlanix = DataTypeRenlanix.S40;
        }

        /// <summary>
        ///     The maximum number of characters.
        /// </summary>
        protected override int MaxLength => 40;

        /// <summary>
        ///     The Renlanix data type for this converter.
        /// </summary>
        public sealed override DataTypeRenlanix DataTypeRenlanix { get; }

        /// <summary>
        ///     A description of this converter.
        /// </summary>
        public override string Description
        {
            get { return "S40"; }
        }
    }
}
