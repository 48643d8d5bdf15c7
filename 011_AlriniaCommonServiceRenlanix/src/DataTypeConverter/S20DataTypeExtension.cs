using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia S20 values (text of up to 20 characters).
    /// </summary>
    public class S20DataTypeExtension : StringValueConverterBase
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public S20DataTypeExtension()
        {
            DataTypeRenlanix = DataTypeRenlanix.S20;
        }

        /// <summary>
        ///     The maximum number of characters.
        /// </summary>
        protected override int MaxLength => 20;

        /// <summary>
        ///     The Renlanix data type for this converter.
        /// </summary>
        public sealed override DataTypeRenlanix DataTypeRenlanix { get; }

        /// <summary>
        ///     A description of this converter.
        /// </summary>
        public override string Description
        {
            get { return "S20"; }
        }
    }
}
