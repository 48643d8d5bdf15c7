using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia OS8 values.
    /// </summary>
    public class Os8DataTypeExtension : OctetStringValueConverterBase
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public Os8DataTypeExtension()
        {
            // Set only here; the base class reads it for BinFileSize, which also fixes how many
            // bytes ConvertToByteArray returns.
            DataTypeRenlanix = DataTypeRenlanix.Os8;
        }

        #endregion

        /// <summary>
        ///     The Renlanix data type for this converter.
        /// </summary>
        public sealed override DataTypeRenlanix DataTypeRenlanix { get; }

        /// <summary>
        ///     A description of this converter.
        /// </summary>
        public override string Description
        {
            get { return "OS8"; }
        }
    }
}
