using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia S30 values (text of up to 30 characters).
    /// </summary>
    public class S30DataTypeExtension : StringValueConverterBase
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public S30DataTypeExtension()
        {
            DataTypeRenlanix = DataTypeRenlanix.S30;
        }

        /// <summary>
        ///     The maximum number of characters.
        /// </summary>
        protected override int MaxLength => 30;

        /// <summary>
        ///     The Renlanix data type for this converter.
        /// </summary>
        public sealed override DataTypeRenlanix DataTypeRenlanix { get; }

        /// <summary>
        ///     A description of this converter.
        /// </summary>
        public override string Description
        {
            get { return "S30"; }
        }
    }
}
